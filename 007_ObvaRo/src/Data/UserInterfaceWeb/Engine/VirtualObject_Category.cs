/*
 * Builds the base virtual object. It ties a relationship entry (IdInfo), a board module and its
 * channels to read requests, write requests and specific data, which the subclasses fill in. The
 * static GetCategory(Relationship) picks a subclass from the relationship type and stores its ID.
 * Callers then assign Channels and call Refresh: the base part takes the board from the first
 * channel, stamps the board code onto the write requests and registers the object in Items, then
 * each override adds its own requests. Variable codes are resolved through the static
 * ProtocolCodeHighUniqueList keyed by board ID, and the sorting delegates and SplitCategory group
 * objects by their relationship's category.
 */
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Xml.Schema;
using System.Xml.Serialization;
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using ObvaRo.Interface;
using ObvaRo.Enum;
using static ObvaRo.Enum.Tables;
using ObvaRo.Data.Project;

namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
    [Serializable]
    public class VirtualObject_Category : VirtualObject_Base
    {
        /// <summary>
        /// Serialized relationship object kept only so OnDeserialized can move its ID into m_idInfo
        /// and then drop it.
        /// </summary>
        [Obsolete]
        Relationship m_info = null;
        /// <summary>
        /// ID of the relationship entry; Info resolves it against the global settings on every
        /// read, nothing is cached.
        /// </summary>
        Guid m_idInfo = Guid.Empty;
        Module m_board = null;

        /// <summary>
        /// Old channel list; the Channels getter copies it into m_channelsNew on first access and
        /// then sets it to null.
        /// </summary>
        [Obsolete]
        List<Physical> m_channels = null;

        List<IChannel> m_channelsNew = null;
        /// <summary>
        /// Starts at 1, and Refresh also turns a stored 0 into 1.
        /// </summary>
        int m_voVersion = 1;
        object m_template = null;
        eVOType m_VOType;
        eVOGroup m_VOGroup;
        int m_readInterval = 0;

        /// <summary>
        /// Created eagerly and recreated by the SpecificData getter whenever it is null;
        /// SpecificData2 has no such fallback and stays null unless a subclass sets it.
        /// </summary>
        SpecificData m_specificData = new SpecificData();
        SpecificData m_specificData2 = null;
        ReadRequests m_readRequests = new ReadRequests();
        WriteRequests m_writeRequests = new WriteRequests();

        /// <summary>
        /// protocol code high unique list
        /// </summary>
        [NonSerialized]
        private static Dictionary<Guid, UInt16> m_protocolCodeHighUniqueList = null;

        /// <summary>
        /// Acts only while ProjectManager.InLoading is true, and only when the stream carried the
        /// m_info object. In that case it copies that object's ID into IdInfo and clears m_info, so
        /// the object from then on relies on the ID alone.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized]
        void OnDeserialized(StreamingContext context)
        {
            if (ProjectManager.InLoading == false)
            {
                return;
            }
            //Serializzazione di tipo nuovo
            if (m_info == null)
            {
                return;
            }

            //Passaggio informazioni
            this.IdInfo = m_info.ID;

            //Rimuovo la destruttura dell'informazione
            m_info = null;
        }

        public VirtualObject_Category() : base()
        {
        }

        /// <summary>
        /// When Desc is empty, returns the category name of the template, whether the template is
        /// an ObjectVirtual or a project Template. A non-empty Desc, a null template or any other
        /// template type gives base.DescExtra.
        /// </summary>
        public override string DescExtra
        {
            get
            {
                if (string.IsNullOrEmpty(base.Desc))
                {
                    if (this.Template is ObjectVirtual)
                    {
                        return ((ObjectVirtual)this.Template).GetCategoryName();
                    }
                    else if (this.Template is ObvaRo.Data.Project.Template)
                    {
                        return ((ObvaRo.Data.Project.Template)this.Template).Data.GetCategoryName();
                    }
                }

                return base.DescExtra;
            }
            set
            {
                base.DescExtra = value;
            }
        }

        public Guid IdInfo
        {
            get { return m_idInfo; }
            set { m_idInfo = value; }
        }

        /// <summary>
        /// Repeats the lookup by IdInfo in the global UI settings on every access; Type, IDImage,
        /// GetCategory and the sort helpers all go through here.
        /// </summary>
        public virtual Relationship Info
        {
            get
            {
                return Global.Instance.UserInterfaceSettings.Items.GetElementByID(this.IdInfo);
            }
        }

        /// <summary>
        /// Prefers an image set directly on this object, then the image of the relationship entry;
        /// with neither it returns base.IDImage, which is Guid.Empty at that point.
        /// </summary>
        public override Guid IDImage
        {
            get
            {
                if (base.IDImage != Guid.Empty)
                {
                    return base.IDImage;
                }

                if (Info != null)
                {
                    return Info.IdImage;
                }

                return base.IDImage;
            }
            set
            {
                base.IDImage = value;
            }
        }

        public virtual Module Board
        {
            get { return m_board; }
            set { m_board = value; }
        }

        /// <summary>
        /// On read, creates an empty list if none exists. If the old m_channels list is still
        /// present, it replaces the current list with a copy of it and drops the old one, so this
        /// migration happens only once. Setting the list also drops the old one.
        /// </summary>
        public virtual List<IChannel> Channels
        {
            get
            {
                if (m_channelsNew == null)
                {
                    m_channelsNew = new List<IChannel>();
                }
                if (m_channels != null)
                {
                    //list
                    m_channelsNew = new List<IChannel>(m_channels.ToArray());

                    //clean old 
                    m_channels = null;
                }

                return m_channelsNew;
            }
            set
            {
                m_channelsNew = value;
                m_channels = null;
            }
        }

        public virtual object Template
        {
            get { return m_template; }
            set { m_template = value; }
        }

        /// <summary>
        /// Falls back to Power_Plug when the relationship entry can't be resolved.
        /// </summary>
        public eTypeObject Type
        {
            get 
            {
                if (this.Info == null)
                {
                    return eTypeObject.Power_Plug;
                }
                else
                {
                    return this.Info.Type;
                }
            }
        }

        public eVOType VOType
        {
            get { return m_VOType; }
            set { m_VOType = value; }
        }

        public eVOGroup VOGroup
        {
            get { return m_VOGroup; }
            set { m_VOGroup = value; }
        }

        public int VOVersion
        {
            get { return m_voVersion; }
            set { m_voVersion = value; }
        }

        public int readInterval
        {
            get { return m_readInterval; }
            set { m_readInterval = value; }
        }

        /// <summary>
        /// Never returns null: a null backing field is replaced by a new SpecificData on read.
        /// </summary>
        public SpecificData SpecificData
        {
            get
            {
                if (m_specificData == null)
                {
                    m_specificData = new SpecificData();
                }
                return m_specificData;
            }
            set { m_specificData = value; }
        }

        public SpecificData SpecificData2
        {
            get { return m_specificData2; }
            set { m_specificData2 = value; }
        }

        public ReadRequests ReadRequests
        {
            get { return m_readRequests; }
            set { m_readRequests = value; }
        }

        public WriteRequests WriteRequests
        {
            get { return m_writeRequests; }
            set { m_writeRequests = value; }
        }

        //Get Categoria
        public Guid GetCategoryID()
        {
            // Reads the category ID from the template the same way DescExtra reads its name;
            // returns Guid.Empty when the template is neither type or is null.
            if (this.Template is ObjectVirtual)
            {
                return ((ObjectVirtual)this.Template).IdCategory;
            }
           
            if (this.Template is ObvaRo.Data.Project.Template)
            {
                return ((ObvaRo.Data.Project.Template)this.Template).Data.IdCategory;
            }

            return Guid.Empty;
        }

        /// <summary>
        /// Needs Channels to hold at least one channel, because the board is taken from
        /// Channels[0].Module and its code goes into WriteRequests.Board_Code. Overrides call this
        /// first so that Board, which GetVariableCode needs, is set before they add requests. The
        /// Contains check keeps repeated calls from adding the object to Items twice.
        /// </summary>
        public virtual void Refresh()
        {
            this.Board = this.Channels[0].Module;
            this.WriteRequests.Board_Code = this.Board.Ident.Code.Int32;

            if (this.VOVersion == 0)
            {
                this.VOVersion = 1;
            }

            if (this.Items.Contains(this) == false)
            {
                this.Items.Add(this, true);
            }
        }

        /// <summary>
        /// Delegates to the read requests; LightRGB overrides it to return all three colour
        /// variables.
        /// </summary>
        public virtual object GetVariableRead()
        {
            return this.ReadRequests.GetVariableRead();
        }

        /// <summary>
        /// Default operator is a single read; Alarm and LightRGB return other operators.
        /// </summary>
        public override object GetOperator()
        {
            return eOperationSummary.single_read;
        }

        public override object GetDataRead()
        {
            return GetVariableRead();
        }

        /// <summary>
        /// Returns a new empty dictionary, so overrides can add their own clusters to it without
        /// clashing with entries from the base.
        /// </summary>
        public virtual Dictionary<string, WriteRequest.Cluster> GetClusters(Dictionary<object, object> values)
        {
            return new Dictionary<string, WriteRequest.Cluster>();
        }

        /// <summary>
        /// Chooses the subclass from info.Type and stores info.ID as IdInfo. TOT, and any type not
        /// listed, keep the plain VirtualObject_Category created first. Eight appliance types share
        /// the Relay subclass, and Lock maps to Relay_Door.
        /// </summary>
        public static VirtualObject_Category GetCategory(Relationship info)
        {
            VirtualObject_Category ret = new VirtualObject_Category();

            switch (info.Type)
            {
                //LigthDimmer
                case eTypeObject.Light_Dimmer:
                    ret = new VirtualObject_Category_LightDimmer();
                    break;

                //LigthRGB
                case eTypeObject.Light_RGB:
                    ret = new VirtualObject_Category_LightRGB();
                    break;

                //LigthOnOff
                case eTypeObject.Light_OnOff:
                    ret = new VirtualObject_Category_LightOnOff();
                    break;

                //Fan
                case eTypeObject.Motor_Fan:
                case eTypeObject.Boiler:
                case eTypeObject.Oven:
                case eTypeObject.Irrigation:
                case eTypeObject.Fan:
                case eTypeObject.Power_Plug:
                case eTypeObject.AcusticSiren:
                case eTypeObject.Virtual_Load:
                    ret = new VirtualObject_Category_Relay();
                    break;

                //Temperature Sensor
                case eTypeObject.Temperature:
                    ret = new VirtualObject_Category_Temperature();
                    break;

                //Current Sensor
                case eTypeObject.Current:
                    ret = new VirtualObject_Category_Current();
                    break;

                //Luminosity Sensor
                case eTypeObject.Luminosity:
                    ret = new VirtualObject_Category_Luminosity();
                    break;

                //Presence Sensor
                case eTypeObject.Presence:
                    ret = new VirtualObject_Category_Presence();
                    break;

                //Shade
                case eTypeObject.Shade:
                    ret = new VirtualObject_Category_Shade();
                    break;

                //Lock
                case eTypeObject.Lock:
                    ret = new VirtualObject_Category_Relay_Door();
                    break;

                //Alarm
                case eTypeObject.Alarm:
                    ret = new VirtualObject_Category_Alarm();
                    break;

                //TOT
                case eTypeObject.TOT:
                    break;
            }

            //Set Id
            ret.IdInfo = info.ID;

            return ret;
        }

        /// <summary>
        /// Static, so it is shared by all instances and is not part of their serialized state. It
        /// must hold an entry for each board ID before any Refresh that calls GetVariableCode.
        /// </summary>
        public static Dictionary<Guid, UInt16> ProtocolCodeHighUniqueList { get => m_protocolCodeHighUniqueList; set => m_protocolCodeHighUniqueList = value; }

        /// <summary>
        /// Converts a channel variable code to a protocol ID by passing the board's entry from
        /// ProtocolCodeHighUniqueList to GetCodeProtocol. Board must already be set, which
        /// base.Refresh does. A missing board ID makes the dictionary indexer throw
        /// KeyNotFoundException, and a null list throws NullReferenceException.
        /// </summary>
        protected long GetVariableCode(VariableCode variableCode)
        {
            uint id = variableCode.Protocol;           
            id = variableCode.GetCodeProtocol(ProtocolCodeHighUniqueList[Board.ID]);
            return id;
        }

        /// <summary>
        /// Treats request as flags and returns false as soon as any requested kind is missing. Read
        /// needs at least one read request, write needs at least one write request, and specialData
        /// needs a SpecificData that is a SpecificData_Trigger. For example, read|write with two
        /// read items and no write items gives false, while a request with none of these flags
        /// gives true.
        /// </summary>
        protected override bool OnHasRequest(eRequest request)
        {
            /* If there is no read requests */
            if (Equals(request & eRequest.read, eRequest.read) && ReadRequests.Items.Count == 0)
            {
                return false;
            }

            /* If there is no write requests */
            if (Equals(request & eRequest.write, eRequest.write))
            {
                if (WriteRequests.Items.Count == 0)
                {
                    return false;
                }
            }

            /* If there is no special data requests */
            if (Equals(request & eRequest.specialData, eRequest.specialData))
            {
                if (SpecificData == null)
                {
                    return false;
                }
                else if (SpecificData is SpecificData_Trigger == false)
                {
                    return false;
                }
            }

            /* Return boolean: true - the object has one of request passed as parameter */
            return true;
        }

        /// <summary>
        /// Acts as an equality test rather than an ordering. It returns 0 only when the base
        /// comparison returns 0 and each non-null SpecificData and SpecificData2 compares equal to
        /// the other object's. Any difference returns -1, never 1.
        /// </summary>
        protected override Int32 OnCompareTo(Object obj)
        {
            /* Base controls: vitual object type, name, image... */
            if (base.OnCompareTo(obj) != 0)
            {
                return -1;
            }

            //Cast
            VirtualObject_Category o = obj as VirtualObject_Category;

            /* Controls: SpecificData need point (if exist) */
            if (SpecificData != null && SpecificData.CompareTo(o.SpecificData) != 0)
            {
                return -1;
            }

            /* Controls: SpecificData 2 need point (if exist) */
            if (SpecificData2 != null && SpecificData2.CompareTo(o.SpecificData2) != 0)
            {
                return -1;
            }
            
            /* True */
            return 0;
        }

        /// <summary>
        /// Always reports the item lists as equal.
        /// </summary>
        protected override int OnCompareToItems(Object obj)
        {
            return 0;
        }

        /// <summary>
        /// Orders by relationship category. Both arguments must be VirtualObject_Category objects
        /// with a resolvable Info, since the as-casts are dereferenced without checks.
        /// </summary>
        public static Int32 DelegateSortCategory(BaseDataGUI p1, BaseDataGUI p2)
        {
            /* Cast */
            VirtualObject_Category v1 = p1 as VirtualObject_Category;
            VirtualObject_Category v2 = p2 as VirtualObject_Category;

            /* Return comparison */
            return v1.Info.Category.CompareTo(v2.Info.Category);
        }

        /// <summary>
        /// Objects with the same category are ordered by their relationship's image ID.
        /// </summary>
        public static Int32 DelegateSortCategoryAndImage(BaseDataGUI p1, BaseDataGUI p2)
        {
            /* Cast */
            VirtualObject_Category v1 = p1 as VirtualObject_Category;
            VirtualObject_Category v2 = p2 as VirtualObject_Category;

            /* Comparison categories */
            Int32 ret = DelegateSortCategory(p1, p2);
            if (ret != 0)
            {
                return ret;
            }

            /* comparison images */
            return v1.Info.IdImage.CompareTo(v2.Info.IdImage);
        }

        /// <summary>
        /// Copies the input into a new list, then buckets each object by Info.Category and skips
        /// Alarms. Only categories actually present become keys, each bucket keeps input order, and
        /// an empty input gives an empty dictionary. The foreach casts every element to
        /// VirtualObject_Category, so any other BaseDataGUI throws InvalidCastException.
        /// </summary>
        public static Dictionary<eCategories, BaseDataGUIList> SplitCategory(BaseDataGUIList list)
        {
            //List
            BaseDataGUIList vos = new BaseDataGUIList();
            vos.AddRange(list, false);

            //Pulisco
            eCategories key = eCategories.All;

            //Creo lista
            Dictionary<eCategories, BaseDataGUIList> ret = new Dictionary<eCategories, BaseDataGUIList>();

            //Add key                        
            foreach (VirtualObject_Category vo in vos)
            {
                key = vo.Info.Category;

                //Esclusione
                if (key == eCategories.Alarms)
                {
                    continue;
                }

                //Not contains
                if (ret.ContainsKey(key) == false)
                {
                    ret.Add(key, new BaseDataGUIList());
                }

                //Add 
                ret[key].Add(vo, false);
            }

            //Return
            return ret;
        }

        /// <summary>
        /// return true if virtual object is valid
        /// a virtual object is valid if required fields contained value
        /// for example a shader need a two variable code 
        /// </summary>
        /// <returns></returns>
        public virtual bool IsValid()
        {
            // The base object needs no particular requests to count as valid; Shade overrides
            // this.
            return true;
        }

        /// <summary>
        /// Returns the category enum; Current, Luminosity, Temperature and Delay override it with a
        /// per-object string, and Presence with a fixed category.
        /// </summary>
        public virtual Object GetCategory()
        {
            return this.Info.Category;
        }

        /// <summary>
        /// Only trigger-type specific data carries the Autodimming flag; any other type yields
        /// false.
        /// </summary>
        public virtual Boolean GetCalcolatePeripheralData()
        {
            if (this.SpecificData is SpecificData_Trigger == false)
            {
                return false;
            }

            SpecificData_Trigger sdt = this.SpecificData as SpecificData_Trigger;

            return sdt.Autodimming;
        }

        public SpecificData_Trigger GetSpecificData(SpecificData specificData)
        {
            // Matches by reference: the argument selects SpecificData2 only if it is that same
            // instance, otherwise SpecificData is returned. Both branches cast to
            // SpecificData_Trigger, so the chosen object must be that type or null, or the cast
            // throws InvalidCastException.
            if (specificData == this.SpecificData2)
            {
                return (SpecificData_Trigger)this.SpecificData2;
            }
            else
            {
                return (SpecificData_Trigger)this.SpecificData;
            }
        }

        public Boolean IsTrigger(SpecificData specialData)
        {
            // True only for the same instance as SpecificData, so SpecificData2 never counts as
            // the trigger.
            return specialData == this.SpecificData;
        }
    }
}
