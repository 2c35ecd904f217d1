/*
 * Describes wizard relationships keyed by a code and a version. Each relationship owns a list of
 * actions, and each action holds four code lists for input, output, logical function and extra
 * codes. The code lists are not written to XML directly; string properties flatten and rebuild
 * them, while the relationship code and version become XML attributes. RelationshipList searches
 * entries by code, adds or replaces entries matched on Code, and exposes each action's extra codes
 * as a hashtable keyed by action ID.
 */
using System;
using ObvaRo.Data.Configuration;
using System.Collections;
using System.Xml.Serialization;

namespace ObvaRo.Data.Project_Wizard
{
	/// <summary>
	/// Definisce una relazione di azione=>funzione in base al codice
	/// (uno, nessuno o piu di essi)
	/// </summary>
	[Serializable]
	public partial class Relationship : Data.Base_Class.BaseData
	{
		#region Attributi

		private string m_code = string.Empty;
		private string m_version = string.Empty;
		private Base_Class.MyBaseDataList<Action> m_actionList = new ObvaRo.Data.Base_Class.MyBaseDataList<Action>();

		#endregion

		#region Override proprieta

		/// <summary>
		/// Identificatore dell'item
		/// </summary>
		[XmlIgnore]
		public override Guid ID
		{
			// The override only adds XmlIgnore, so the ID is neither written to nor read from XML
			// at this level.
			get
			{
				return base.ID;
			}
			set
			{
				base.ID = value;
			}
		}

		/// <summary>
		/// Riferimento al codice dell'oggetto
		/// </summary>
		[XmlAttribute("code")]
		public string Code
		{
			get { return m_code; }
			set { m_code = value; }
		}

		/// <summary>
		/// Descrizione (==> nome)
		/// </summary>
		[XmlIgnore]
		public override string Desc
		{
			// Also marked XmlIgnore, so the name is not serialized for a relationship.
			get
			{
				return base.Desc;
			}
			set
			{
				base.Desc = value;
			}
		}

		/// <summary>
		/// Versione firmware associata
		/// </summary>
		[XmlAttribute("version")]
		public string Version
		{
			get { return m_version; }
			set { m_version = value; }
		}
		public Base_Class.MyBaseDataList<Action> ActionList
		{
			get { return m_actionList; }
			set { m_actionList = value; }
		}

		#endregion

		#region Metodi

		public bool Contains(Guid id, string code)
		{
			// An empty action ID matches any code without looking at the actions.
			if (id == Guid.Empty) return true;
			foreach (Action item in ActionList)
			{
				// The first action with a matching ID decides the result. Its input, output and
				// logical function lists are searched but not its extra list, and if no action has
				// that ID the result is false.
				if (item.ID == id) return item.Contains(code);
			}
			return false;
		}
		protected override int OnCompareTo(object obj)
		{
			if (base.OnCompareTo(obj) != 0)
				return -1;
			
			Relationship other = obj as Relationship;
			// Runs only after the base comparison matches. ActionList is compared through its own
			// Equals, so the outcome follows that list type. The result is 0 or -1.
			if (other.Code == Code &&
				other.Version == Version &&
				other.ActionList.Equals(ActionList))
				return 0;
			return -1;
		}

		#endregion
        public Hashtable GetHashtableCodesExtra()
        {
            Hashtable lstCodes = new Hashtable();

            foreach (Action act in ActionList)
            {
                // Only actions with at least one extra code get an entry.
                if (act.CodesExtra != null && 
                    act.CodesExtra.Count > 0)
                {
                    // The key is ensured first so the indexer assignment below always writes to an
                    // existing entry; when two actions share an ID, the later one's list wins.
                    if (!lstCodes.Contains(act.ID))
                        lstCodes.Add(act.ID , null);

                    lstCodes[act.ID] = act.CodesExtra;
                }

            }

            return lstCodes;
        }

        /// <summary>
        /// True as soon as any action holds the code in the list that channel selects.
        /// </summary>
        public bool ContainsCode(string code, Enum.ePhysical channel)
        {
            foreach (Action item in ActionList)
                if (item.ContainsCode(code, channel))
                    return true;
            return false;
        }
	}

    /// <summary>
	/// Definisce un'azione da eseguire confrontando le caratteristiche
	/// dei canali
	/// </summary>
    public partial class Relationship
    {
        
       
        [Serializable]
        public class Action : Data.Base_Class.BaseData
        {
            #region Attributi
            private ObvaRo.Tools.StringArray m_codesInput = new ObvaRo.Tools.StringArray();

            
            private ObvaRo.Tools.StringArray m_codesOutput = new Tools.StringArray();

           
            private ObvaRo.Tools.StringArray m_codesLogicalFunction = new Tools.StringArray();

            
            private ObvaRo.Tools.StringArray m_codesExtra = new Tools.StringArray();

            #endregion

            #region Override Proprieta
            /// <summary>
            /// Descrizione (==> nome)
            /// </summary>
            [XmlAttribute("desc")]
            public override string Desc
            {
                get
                {
                    bool singleLanguage = true;
                    // The description is always read from the global action collection by ID,
                    // never from the value the setter stores in the base; the single-language flag
                    // that comes back is ignored.
                    return Global.Instance.WizardLibrary.ActionCollection.GetDescriptionByID(ID, out singleLanguage);
                }
                set
                {
                    base.Desc = value;
                }
            }
            /// <summary>
            /// Elenco codici di input
            /// (in OR)
            /// </summary>
            [XmlIgnore]
            public Tools.StringArray CodesInput
            {
                get { return m_codesInput; }
                set { m_codesInput = value; }
            }

            /// <summary>
            /// Elenco codici di output
            /// (in OR)
            /// </summary>
            [XmlIgnore]
            public Tools.StringArray CodesOutput
            {
                get { return m_codesOutput; }
                set { m_codesOutput = value; }
            }

            /// <summary>
            /// Elenco codici di funzione logica
            /// (in OR)
            /// </summary>
            [XmlIgnore]	
            public Tools.StringArray CodesLogicalFunction
            {
                get { return m_codesLogicalFunction; }
                set { m_codesLogicalFunction = value; }
            }


            /// <summary>
            /// Elenco codici extra
            /// (in OR)
            /// </summary>
            [XmlIgnore]
            public Tools.StringArray CodesExtra
            {
                get { return m_codesExtra; }
                set { m_codesExtra = value; }
            }

            /// <summary>
            /// On save the serializer writes the string from ToString(false); on load it assigns a
            /// new StringArray parsed from that string, which replaces the list rather than adding
            /// to it.
            /// </summary>
            [XmlElement("CodesInput")]	
            public string CodesInputXml
            {
                get
                {
                    return CodesInput.ToString(false);
                }
                set
                {
                    CodesInput = new Tools.StringArray(value);
                }
            }

            [XmlElement("CodesOutput")]
            public string CodesOutputXml
            {
                get
                {
                    return CodesOutput.ToString(false);
                }
                set
                {
                    CodesOutput = new Tools.StringArray(value);
                }
            }
            [XmlElement("CodesLogicalFunction")]
            public string CodesLogicalFunctionXml
            {
                get
                {
                    return CodesLogicalFunction.ToString(false);
                }
                set
                {
                    CodesLogicalFunction = new Tools.StringArray(value);
                }
            }
            [XmlElement("CodesExtra")]
            public string CodesExtraXml
            {
                get
                {
                    return CodesExtra.ToString(false);
                }
                set
                {
                    CodesExtra = new Tools.StringArray(value);
                }
            }
            #endregion

            #region Override Metodi
            protected override int OnCompareTo(object obj)
            {
                if (base.OnCompareTo(obj) != 0)
                    return -1;
                Action other = obj as Action;
                // All four code lists must match through AreListsEquals, each with the same flag,
                // after the base comparison matches; the result is 0 or -1.
                if (ObvaRo.Tools.SharedMethods.AreListsEquals(other.CodesInput, CodesInput, true) &&
                    ObvaRo.Tools.SharedMethods.AreListsEquals(other.CodesOutput, CodesOutput, true) &&
                    ObvaRo.Tools.SharedMethods.AreListsEquals(other.CodesLogicalFunction, CodesLogicalFunction, true) &&
                    ObvaRo.Tools.SharedMethods.AreListsEquals(other.CodesExtra, CodesExtra, true))
                    return 0;
                return -1;
            }
            #endregion

            #region Metodi
            public bool Contains(string code)
            {
                // Extra codes are not searched here, and ContainsCode never looks at them either.
                if (CodesInput.Contains(code)) return true;
                if (CodesOutput.Contains(code)) return true;
                if (CodesLogicalFunction.Contains(code)) return true;
                return false;
            }
            public bool ContainsCode(string code, Enum.ePhysical channel)
            {
                // The channel picks exactly one list to search; any other ePhysical value returns
                // false.
                switch (channel)
                {
                    case Enum.ePhysical.Input:
                        return CodesInput.Contains(code);
                    case Enum.ePhysical.Output:
                        return CodesOutput.Contains(code);
                    case Enum.ePhysical.LogicalFunction:
                        return CodesLogicalFunction.Contains(code);
                    default :
                        return false;
                }
            }
            #endregion
        }
    }

    [Serializable]
    public class RelationshipList : Data.Base_Class.MyBaseDataList<Relationship>
    {
        public bool ContainsCode(string code, Enum.ePhysical channel)
        {
            foreach (Relationship item in this)
                if (item.ContainsCode(code, channel))
                    return true;
            return false;
        }


            
        public bool ContainsCode(Relationship item)
        {
            // ContainsEx is given the property name "Code", and any non-null result counts as
            // present.
            Relationship serchItem = ContainsEx("Code", item);
            return !(serchItem == null);
        }

        public void AddCode(Relationship item)
        {
            // The incoming item's ID is cleared to Guid.Empty before it is stored.
            if (item.ID != Guid.Empty)
                item.ID = Guid.Empty;
            Relationship serchItem = ContainsEx("Code", item);

            // An entry matched on Code is replaced in place and keeps its position, so adding
            // through this method never duplicates a code; without a match the item is appended.
            if ( serchItem != null)
            {
                Int32 pos = this.IndexOf(serchItem);
                this[pos] = item;
                return;
            }

            Add(item, true);
        }

        public void DeleteCode(Relationship item)
        {
            // Removes the entry matched on the item's Code; nothing happens when there is no
            // match.
            Relationship serchItem = ContainsEx("Code", item);

            if (serchItem != null)
            {
                Int32 pos = this.IndexOf(serchItem);
                this.RemoveAt(pos);
            }

        }


        public Hashtable GetHashtableCodesExtra(string  code)
        {
            // Only the first relationship with an exactly equal Code is used; null means no
            // relationship has that code.
            foreach (Relationship item in this)
                if (item.Code == code)
                    return item.GetHashtableCodesExtra();
            return null;
        }
        public bool HasCodesExtra(string code , Guid id)
        {
            Hashtable table =  GetHashtableCodesExtra(code);
            // A code with no relationship gives false; otherwise the result is true only when that
            // action ID had at least one extra code.
            if (table == null)
                return false;
            return table.Contains(id);
        }
    }

    
    
}
