/*
 * Models one link from an input channel (with an optional extra input) to an output channel or to
 * a set of output channels, together with the variables and the objects referenced for it. The
 * legacy Physical port fields are moved into the channel fields the first time the matching
 * property is read, and then cleared. Referenced objects come from References when it is set;
 * otherwise they are gathered from the per-output-channel lists in ChannelOutListReferences. The
 * pattern lists are cached in non-serialized fields until Clear, and the comparison methods return
 * only 0 or -1.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Configuration;
using ObvaRo.Data.Project.Wizard;
using ObvaRo.Interface;
using ObvaRo.Enum;

namespace ObvaRo.Data.Project
{
	[Serializable]
	public class Connection : BaseData
	{
		/// <summary>
		/// SetLinkID walks every connection in this owner, and CreateConnection passes the same
		/// owner on to new connections.
		/// </summary>
		private Connections m_owner;
		
		private Module m_moduleOut;
		
		/// <summary>
		/// Read only by the ChannelIn, ChannelOut and ChannelInExtra getters, which move the value
		/// into the matching channel field and set the port field to null.
		/// </summary>
		[Obsolete]
		private Physical m_portIn;
		[Obsolete]
		private Physical m_portOut;
		[Obsolete]
		private Dictionary<Physical, List<Object>> m_PortOutListReferences;
		[Obsolete]
		private Physical m_portInExtra;
		
		private IChannel m_channelIn;
		private IChannel m_channelOut;
		/// <summary>
		/// Objects referenced per output channel; the IsEveryone overloads, GetDriverHighPortOut
		/// and EqualsChannelOut treat its keys as the set of output channels.
		/// </summary>
		private Dictionary<IChannel, List<Object>> m_channelOutListReferences;
		/// <summary>
		/// Keyed by channel ID; IsPortLink is true when it has any entry, and ContainsChannelID
		/// checks its keys.
		/// </summary>
		private Dictionary<Guid, List<Object>> m_portOutExtraList;
		
		private Guid m_idLink;
		private VariableLink m_variableIn;
		private IChannel m_channelInExtra;
		private Guid m_idLinkExtra;
		private VariableLink m_variableInExtra;
		private VariableLink m_variableOut;
		private List<Object> m_references;
		private Boolean m_selected;
		
		private BaseDataList m_VariableLinkInList;
		private BaseDataList m_VariableLinkOutList;
		/// <summary>
		/// Not serialized; the VariableLinkInList and VariableLinkOutList getters rebuild these
		/// when they are null.
		/// </summary>
		[NonSerialized]
		private ObjectVirtual m_TagIn;
		[NonSerialized]
		private ObjectVirtual m_TagOut;
		private Hashtable m_ExtraStimulus = null;
		
		/// <summary>
		/// Caches built on first use by PatternList and PatternMasterList, not serialized, and
		/// reset by Clear.
		/// </summary>
		[NonSerialized]
		private BaseDataList m_patternList;
		[NonSerialized]
		private BaseDataList m_patternMasterList;
		
		public Connections Owner
		{
			get { return m_owner; }
			set { m_owner = value; }
		}
		
		public Module ModuleIn
		{
			// Null when the channel's parent is not a Module; ChannelIn must be set.
			get { return ChannelIn.Parent as Module; }
		}
		
		public Module ModuleInExtra
		{
			get { return ChannelInExtra.Parent as Module; }
		}
		
		public Module ModuleOut
		{
			// Prefers the module that owns the output channel; falls back to the stored module
			// when there is no channel or its parent is not a Module.
			get { if (ChannelOut != null) { Module m = ChannelOut.Parent as Module; if (m != null) { return m; } } return m_moduleOut; }
			set { m_moduleOut = value; }
		}
		
		public IChannel ChannelIn
		{
			get
			{
				// Migration on first read: the legacy port value moves into m_channelIn and the
				// port is cleared, so later reads and saves see only the channel field.
				if (m_portIn != null)
				{
					m_channelIn = m_portIn;
					m_portIn = null;
				}
				return m_channelIn;
			}
			set { m_channelIn = value; }
		}
		
		public IChannel ChannelOut
		{
			get
			{
				if (m_portOut != null)
				{
					m_channelOut = m_portOut;
					m_portOut = null;
				}
				return m_channelOut;
			}
			set { m_channelOut = value; }
		}
		
		public Dictionary<IChannel, List<Object>> ChannelOutListReferences
		{
			get
			{
				if (m_channelOutListReferences == null)
				{
					m_channelOutListReferences = new Dictionary<IChannel, List<Object>>();
				}
				
				// Legacy entries are merged in once and the old dictionary is dropped; Add throws
				// if a key is already present.
				if (m_PortOutListReferences != null)
				{
					foreach (KeyValuePair<Physical, List<Object>> item in m_PortOutListReferences)
					{
						m_channelOutListReferences.Add(item.Key, item.Value);
					}
					m_PortOutListReferences.Clear();
					m_PortOutListReferences = null;
				}
				return m_channelOutListReferences;
			}
			set { m_channelOutListReferences = value; }
		}
		
		public Dictionary<Guid, List<Object>> ChannelOutExtraList
		{
			get
			{
				if (m_portOutExtraList == null)
				{
					m_portOutExtraList = new Dictionary<Guid, List<Object>>();
				}
				return m_portOutExtraList;
			}
			set { m_portOutExtraList = value; }
		}
		
		public Guid IdLink
		{
			get { return m_idLink; }
			set { m_idLink = value; }
		}
		
		public VariableLink VariableIn
		{
			get { return m_variableIn; }
			set { m_variableIn = value; }
		}
		
		public IChannel ChannelInExtra
		{
			get
			{
				if (m_portInExtra != null)
				{
					m_channelInExtra = m_portInExtra;
					m_portInExtra = null;
				}
				return m_channelInExtra;
			}
			set { m_channelInExtra = value; }
		}
		
		public Guid IdLinkExtra
		{
			get { return m_idLinkExtra; }
			set { m_idLinkExtra = value; }
		}
		
		public VariableLink VariableInExtra
		{
			get { return m_variableInExtra; }
			set { m_variableInExtra = value; }
		}

		public VariableLink VariableOut
		{
			get { return m_variableOut; }
			set { m_variableOut = value; }
		}
		
		public List<Object> References
		{
			get { return m_references; }
			set { m_references = value; }
		}

		public Boolean Selected
		{
			get { return m_selected; }
			set { m_selected = value; }
		}

		/// <summary>
		/// Order is module in, channel in, variable in, module out, channel out, variable out;
		/// every one of these values must be non-null.
		/// </summary>
		protected override Object[] GetArray()
		{
			return new Object[]
			{
				ModuleIn.ToString(),
				GetTextPortIn(),
				GetTextVaribleIn(),
				ModuleOut.ToString(),
				ChannelOut.ToString(),
				VariableOut.ToString()
			};
		}
		
		/// <summary>
		/// Gives "A+B" when an extra input channel exists, otherwise just the input channel's text.
		/// </summary>
		private Object GetTextPortIn()
		{
			if (ChannelInExtra == null)
			{
				return ChannelIn.ToString();
			}
			return String.Format("{0}+{1}", ChannelIn.ToString(), ChannelInExtra.ToString());
		}
		
		private Object GetTextVaribleIn()
		{
			if (VariableInExtra == null)
			{
				return VariableIn.ToString();
			}
			return String.Format("{0}+{1}", VariableIn.ToString(), VariableInExtra.ToString());
		}
		
		/// <summary>
		/// Each part is followed by " | " and Trim removes only the final space, so parts "M1","C1"
		/// give "M1 | C1 |".
		/// </summary>
		public override String ToString()
		{
			Object[] items = GetArray();
			String label = String.Empty;
			
			foreach (Object item in items)
			{
				label += item.ToString() + " | ";
			}
			return label.Trim();
		}

		/// <summary>
		/// Any base difference returns -1 at once; otherwise the variables, channels, References
		/// and per-channel lists must all match for 0.
		/// </summary>
		protected override Int32 OnCompareTo(Object obj)
		{
			if (base.OnCompareTo(obj) != 0)
			{
				return -1;
			}

			Connection element = obj as Connection;
			if (element.VariableIn.CompareTo(VariableIn) == 0 &&
			    element.VariableOut.CompareTo(VariableOut) == 0 &&
			    element.ChannelIn.CompareTo(ChannelIn) == 0 &&
			    element.ChannelOut.CompareTo(ChannelOut) == 0 &&
			    AreListsEquals(element.References, References) &&
			    EqualDictionary(element.ChannelOutListReferences, ChannelOutListReferences))
			{
				return 0;
			}
			return -1;
		}
		
		/// <summary>
		/// Keys match by channel ID, not by reference, and each key of list1 needs a same-ID key in
		/// list2 with equal lists; with equal counts this is a nested scan of n×m pairs.
		/// </summary>
		private Boolean EqualDictionary(Dictionary<IChannel, List<Object>> list1, Dictionary<IChannel, List<Object>> list2)
		{
			if (list1.Count != list2.Count)
			{
				return false;
			}
			
			foreach (KeyValuePair<IChannel, List<Object>> item in list1)
			{
				Boolean found = false;
				foreach (KeyValuePair<IChannel, List<Object>> subItem in list2)
				{
					if (item.Key.ID == subItem.Key.ID)
					{
						found = true;
						if (!AreListsEquals(item.Value, subItem.Value))
						{
							return false;
						}
					}
				}
				
				if (!found)
				{
					return false;
				}
			}
			
			return true;
		}
		
		/// <summary>
		/// Compares position by position, so order matters: [a,b] and [b,a] match only if a
		/// compares equal to b. Two nulls at the same position count as equal, and a position where
		/// neither element is IComparable counts as different.
		/// </summary>
		private Boolean AreListsEquals(List<Object> o1, List<Object> o2)
		{
			if (o1 == null && o2 == null)
			{
				return true;
			}
			
			if (o1 == null || o2 == null)
			{
				return false;
			}
			
			if (o1.Count != o2.Count)
			{
				return false;
			}
			
			for (Int32 i = 0; i < o1.Count; i++)
			{
				if (o1[i] == null && o2[i] == null)
				{
					continue;
				}
				
				if (o1[i] == null && o2[i] != null)
				{
					return false;
				}
				if (!(o1[i] is IComparable) && !(o2[i] is IComparable))
				{
					return false;
				}
				if (((IComparable)o1[i]).CompareTo(o2[i]) != 0)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// In both branches the result is 0 exactly when ChannelIn and VariableIn compare equal and
		/// TagOut is the same object, so ChannelOut does not change the outcome.
		/// </summary>
		public Int32 MyCompareTo(Object obj)
		{
			Connection element = obj as Connection;
			if (element.ChannelIn.CompareTo(ChannelIn) == 0 && element.ChannelOut.CompareTo(ChannelOut) == 0)
			{
				if (element.VariableIn.CompareTo(VariableIn) == 0 && element.TagOut == TagOut)
				{
					return 0;
				}
			}
			else
			if (element.ChannelIn.CompareTo(ChannelIn) == 0 && element.VariableIn.CompareTo(VariableIn) == 0 && element.TagOut == TagOut)
			{
				return 0;
			}
			return -1;
		}
		
		/// <summary>
		/// Reading creates TagIn from ChannelIn through the wizard manager when it is missing; the
		/// stored list is returned as it is.
		/// </summary>
		public BaseDataList VariableLinkInList
		{
			get
			{
				IWizardManager provider = ProjectManager.Instance.WizardManager;
				if (TagIn == null)
				{
					TagIn = provider.GetObjectVirtual(ChannelIn, this);
				}
				return m_VariableLinkInList;
			}
			set { m_VariableLinkInList = value; }
		}
		
		/// <summary>
		/// Each read creates TagOut if needed, looks up the templates for ChannelIn and TagOut, and
		/// reorders the stored list in place by ref before returning it.
		/// </summary>
		public BaseDataList VariableLinkOutList
		{
			get
			{
				IWizardManager provider = ProjectManager.Instance.WizardManager;
				
				if (TagOut == null)
				{
					TagOut = provider.GetObjectVirtual(ChannelOut, this);
				}
				
				Template infoIn = provider.GetItem(ChannelIn, false);
				Template infoOut = provider.GetItem(TagOut);
				
				Global.Instance.WizardSettings.OrderByAction(ref m_VariableLinkOutList, infoIn.Data.Info, infoOut.Data.Info);
				return m_VariableLinkOutList;
			}
			set { m_VariableLinkOutList = value; }
		}
		
		public ObjectVirtual TagIn
		{
			get { return m_TagIn; }
			set { m_TagIn = value; }
		}
		
		public ObjectVirtual TagOut
		{
			get { return m_TagOut; }
			set { m_TagOut = value; }
		}
		
		/// <summary>
		/// First non-null reference with the given ID, or null.
		/// </summary>
		private BaseData GetReference(Guid id)
		{
			foreach (BaseData item in References)
			{
				if (item != null && item.ID == id)
				{
					return item;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Filters by runtime type and keeps the input order.
		/// </summary>
		public static BaseDataList GetEstimationMotionList(List<Object> listRef)
		{
			BaseDataList list = new BaseDataList();
			foreach (Object item in listRef)
			{
				if (item is EstimationMotion)
				{
					list.Add(item as BaseData, false);
				}
			}
			return list;
		}
		
		public static BaseDataList GetPatternList(List<Object> listRef)
		{
			BaseDataList list = new BaseDataList();
			foreach (Object item in listRef)
			{
				if (item is IPattern)
				{
					list.Add(item as BaseData, false);
				}
			}
			return list;
		}
		
		/// <summary>
		/// The two tests are separate, so an object that passes both is added twice.
		/// </summary>
		public static BaseDataList GetPatternMasterList(List<Object> listRef)
		{
			BaseDataList list = new BaseDataList();
			foreach (Object item in listRef)
			{
				// CLASSI PATTERN MASTER
				if (item is LedPattern)
				{
					list.Add(item as BaseData, false);
				}
				if (item is LedOnOffPattern)
				{
					list.Add(item as BaseData, false);
				}
			}
			return list;
		}
		
		/// <summary>
		/// Returns the first VariableCodeIncomingData that is not the excluded object; != on Object
		/// compares references.
		/// </summary>
		public static VariableCodeIncomingData GetVariableIncoming(List<Object> listRef, Object excludeItem = null)
		{
			foreach (Object item in listRef)
			{
				if (item != excludeItem)
				{
					if (item is VariableCodeIncomingData)
					{
						return item as VariableCodeIncomingData;
					}
				}
			}
			return null;
		}
		
		/// <summary>
		/// Drops items listed in excludeItems and items held in any IList passed there;
		/// GetTagList(refs, a, listB) drops a and every element of listB.
		/// </summary>
		public static List<Object> GetTagList(List<Object> listRef, params Object[] excludeItems)
		{
			List<Object> excludeList = new List<Object>(excludeItems);
			List<Object> list = new List<Object>();
			
			foreach (Object item in listRef)
			{
				if (!excludeList.Contains(item))
				{
					Boolean found = false;
					foreach (Object subItem in excludeList)
					{
						if (subItem is System.Collections.IList)
						{
							if ((subItem as System.Collections.IList).Contains(item))
							{
								found = true;
								break;
							}
						}
					}
					if (!found)
					{
						list.Add(item);
					}
				}
			}
			return list;
		}
		
		/// <summary>
		/// With no References, flattens every per-channel list in dictionary order before
		/// filtering; the two sibling methods below do the same.
		/// </summary>
		public BaseDataList GetEstimationMotionList()
		{
			if (References == null)
			{
				List<Object> list = new List<Object>();
				foreach (KeyValuePair<IChannel, List<Object>> item in ChannelOutListReferences)
				{
					list.AddRange(item.Value);
				}
				return GetEstimationMotionList(list);
			}
			return GetEstimationMotionList(References);
		}
		
		public BaseDataList GetPatternList()
		{
			if (References == null)
			{
				List<Object> list = new List<Object>();
				foreach (KeyValuePair<IChannel, List<Object>> item in ChannelOutListReferences)
				{
					list.AddRange(item.Value);
				}
				return GetPatternList(list);
			}
			return GetPatternList(References);
		}
		
		public BaseDataList GetPatternMasterList()
		{
			if (References == null)
			{
				List<Object> list = new List<Object>();
				foreach (KeyValuePair<IChannel, List<Object>> item in ChannelOutListReferences)
				{
					list.AddRange(item.Value);
				}
				return GetPatternMasterList(list);
			}
			return GetPatternMasterList(References);
		}
		
		/// <summary>
		/// Unlike the list getters above, this method and GetTagList use References directly with
		/// no fallback, so References must be set.
		/// </summary>
		public VariableCodeIncomingData GetVariableIncoming(Object excludeItem = null)
		{
			return GetVariableIncoming(References, excludeItem);
		}
		
		public List<Object> GetTagList(params Object[] excludeItems)
		{
			List<Object> list = GetTagList(References, excludeItems);
			return list;
		}
		
		/// <summary>
		/// Every entry is read as BaseData and must be non-null.
		/// </summary>
		public Boolean ContainsID(Guid id)
		{
			foreach (BaseData item in References)
			{
				if (item.ID == id)
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// The input side asks whether VariableIn's tag is data or contains data's ID; the output
		/// side searches References by reference, by ID, or for an entry whose ID data contains.
		/// </summary>
		public Boolean ContainsTAG(BaseData data, Boolean portIn)
		{
			if (portIn)
			{
				if (VariableIn.TagRef == data)
				{
					return true;
				}
				if (VariableIn.TagRef.ContainsSubID(data.ID))
				{
					return true;
				}
			}
			else
			if (References != null)
			{
				foreach (Object item in References)
				{
					if (item == data)
					{
						return true;
					}
					BaseData element = item as BaseData;
					if (element != null)
					{
						if (element.ID == data.ID)
						{
							return true;
						}
						if (data.ContainsSubID(element.ID))
						{
							return true;
						}
					}
				}
			}
			return false;
		}
		
		/// <summary>
		/// For each connection in Owner, including this one, whose input (or, failing that, extra
		/// input) is on channel with a tag of itemOld, the link ID is repointed. A connection
		/// within one module gets the new variable's code ID; otherwise it gets the ID that
		/// protocolOutgoingVar gives for itemNew.
		/// </summary>
		public void SetLinkID(VariableCodeOutgoing itemOld, VariableCodeOutgoing itemNew, IChannel channel, ProtocolOutgoingVar protocolOutgoingVar)
		{
			foreach (Connection item in Owner)
			{
				if (CheckLink(item.ChannelIn, channel, item.VariableIn, itemOld))
				{
					if (item.IsSameModule())
					{
						item.IdLink = itemNew.VariableCodeID;
					}
					else
					{
						Guid varID = protocolOutgoingVar.GetElementByVariableID(itemNew);
						item.IdLink = varID;
					}
				}
				else if (CheckLink(item.ChannelInExtra, channel, item.VariableInExtra, itemOld))
				{
					if (item.IsSameModuleExtra())
					{
						item.IdLinkExtra = itemNew.VariableCodeID;
					}
					else
					{
						Guid varID = protocolOutgoingVar.GetElementByVariableID(itemNew);
						item.IdLinkExtra = varID;
					}
				}
			}
		}
		
		/// <summary>
		/// Needs the same channel ID and a variable whose tag is itemOld by reference; a null
		/// variable never matches.
		/// </summary>
		private Boolean CheckLink(IChannel channel, IChannel channelRif, VariableLink variableIn, VariableCodeOutgoing itemOld)
		{
			if (!EqualsID(channel, channelRif))
			{
				return false;
			}
			
			if (variableIn != null && variableIn.TagRef == itemOld)
			{
				return true;
			}
			return false;
		}
		
		public Boolean IsSameModule()
		{
			return EqualsID(ModuleIn, ModuleOut);
		}
		
		/// <summary>
		/// No extra input gives false without comparing modules.
		/// </summary>
		public Boolean IsSameModuleExtra()
		{
			if (ChannelInExtra == null)
			{
				return false;
			}
			
			return EqualsID(ModuleInExtra, ModuleOut);
		}

		public Boolean IsPortLink()
		{
			return ChannelOutExtraList.Count > 0;
		}
		
		public Boolean IsEveryone()
		{
			return VariableOut.IsEveryone();
		}
		
		public Boolean IsEveryone(IChannel item)
		{
			return ChannelOutListReferences.ContainsKey(item);
		}
		
		/// <summary>
		/// Matches keys by ID, whereas the IChannel overload relies on the dictionary's key
		/// equality.
		/// </summary>
		public Boolean IsEveryone(Guid id)
		{
			foreach (KeyValuePair<IChannel, List<Object>> item in ChannelOutListReferences)
			{
				if (item.Key.ID == id)
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// The copy gets a new ID, the same input side and variables, and item as its single
		/// output. Its References is the very list stored for item's ID, not a copy, or an empty
		/// list.
		/// </summary>
		public Connection CreateConnection(IChannel item)
		{
			Connection result = new Connection();
			result.CreateID();
			result.Owner = Owner;
			result.ChannelIn = ChannelIn;
			result.ChannelOut = item;
			result.IdLink = IdLink;
			result.VariableIn = VariableIn;
			result.VariableOut = VariableOut;
			result.References = GetPortOutListReferences(item);
			return result;
		}
		
		private List<Object> GetPortOutListReferences(IChannel item)
		{
			foreach (KeyValuePair<IChannel, List<Object>> items in ChannelOutListReferences)
			{
				if (EqualsID(items.Key, item))
				{
					return items.Value;
				}
			}
			return new List<Object>();
		}
		
		/// <summary>
		/// Clears Parent on every referenced object and every per-channel entry; each entry must be
		/// a non-null BaseData.
		/// </summary>
		public void Fix()
		{
			if (References != null)
			{
				foreach (BaseData item in References)
				{
					item.Parent = null;
				}
			}
			
			foreach (KeyValuePair<IChannel, List<Object>> pair in ChannelOutListReferences)
			{
				foreach (BaseData item in pair.Value)
				{
					item.Parent = null;
				}
			}
		}
		
		/// <summary>
		/// data must be a VariableLink, or var is null.
		/// </summary>
		public static Boolean CanUsed(BaseData data)
		{
			VariableLink var = data as VariableLink;
			return var.Used;
		}
		
		public Hashtable ExtraStimulus
		{
			get
			{
				if (m_ExtraStimulus == null)
				{
					m_ExtraStimulus = new Hashtable();
				}
				return m_ExtraStimulus;
			}
			set { m_ExtraStimulus = value; }
		}
		
		/// <summary>
		/// Null when the wizard manager has no matching channel or its driver is not an input
		/// driver.
		/// </summary>
		public Project.DriverHigh_Input_Base GetDriverHighPortIn()
		{
			IChannel channel = ProjectManager.Instance.WizardManager.GetChannel(ChannelIn, false);
			if (channel == null)
			{
				return null;
			}
			return channel.DriverHigh as Project.DriverHigh_Input_Base;
		}
		
		/// <summary>
		/// For an "everyone" output, the first key of ChannelOutListReferences replaces ChannelOut;
		/// an empty dictionary leaves ChannelOut in place.
		/// </summary>
		public Project.DriverHigh_Output_Base GetDriverHighPortOut()
		{
			IChannel channel = ChannelOut;
			
			// USCITA DAL TUTTI
			if (IsEveryone())
			{
				// ALL
				foreach (KeyValuePair<IChannel, List<Object>> item in ChannelOutListReferences)
				{
					channel = item.Key;
					break;
				}
			}
			
			channel = ProjectManager.Instance.WizardManager.GetChannel(channel, false);
			if (channel == null)
			{
				return null;
			}
			return channel.DriverHigh as Project.DriverHigh_Output_Base;
		}
		
		/// <summary>
		/// After this, References is null and the per-channel lists are empty, so the next pattern
		/// access rebuilds the caches empty until new references are added.
		/// </summary>
		public void Clear()
		{
			if (m_references != null)
			{
				m_references.Clear();
				m_references = null;
			}
			
			if (m_patternList != null)
			{
				m_patternList.Clear();
				m_patternList = null;
			}
			
			if (m_patternMasterList != null)
			{
				m_patternMasterList.Clear();
				m_patternMasterList = null;
			}
			
			ChannelOutListReferences.Clear();
		}
		
		/// <summary>
		/// Built once and kept; later changes to References show only after Clear resets the cache.
		/// </summary>
		private BaseDataList PatternList
		{
			get
			{
				if (m_patternList == null)
				{
					m_patternList = GetPatternList();
				}
				return m_patternList;
			}
		}
		
		private BaseDataList PatternMasterList
		{
			get
			{
				if (m_patternMasterList == null)
				{
					m_patternMasterList = GetPatternMasterList();
				}
				return m_patternMasterList;
			}
		}
		
		public IPattern GetPattern(ePatternType type)
		{
			return PatternManager.GetType(type, PatternList);
		}
		
		public IPattern GetPatternOn()
		{
			return GetPattern(ePatternType.On);
		}
		
		public IPattern GetPatternOff()
		{
			return GetPattern(ePatternType.Off);
		}
		
		public IPattern GetPatternFollower()
		{
			return GetPattern(ePatternType.Follower);
		}
		
		/// <summary>PATTERN MASTER</summary>
		private BaseData GetPatternMaster(IPattern iPattern)
		{
			// Returns the first cached master whose ID is a sub-ID of the pattern; iPattern must
			// be a non-null BaseData.
			BaseData pattern = iPattern as BaseData;
			foreach (BaseData item in PatternMasterList)
			{
				if (pattern.ContainsSubID(item.ID))
				{
					return item;
				}
			}
			return null;
		}
		
		public BaseData GetPatternMasterOn()
		{
			return GetPatternMaster(GetPatternOn());
		}
		
		public BaseData GetPatternMasterOff()
		{
			return GetPatternMaster(GetPatternOff());
		}
		
		public BaseData GetPatternMasterFollower()
		{
			return GetPatternMaster(GetPatternFollower());
		}
		
		private List<IPattern> GetPatterns(ePatternType type)
		{
			return PatternManager.GetTypeList<IPattern>(type, PatternList);
		}
		
		public List<IPattern> GetPatternsOn()
		{
			return GetPatterns(ePatternType.On);
		}
		
		public List<IPattern> GetPatternsOff()
		{
			return GetPatterns(ePatternType.Off);
		}
		
		public List<IPattern> GetPatternsFollower()
		{
			return GetPatterns(ePatternType.Follower);
		}
		
		/// <summary>
		/// Uses a freshly built master list, not the cache; a master shared by several follower
		/// patterns is added once per pattern.
		/// </summary>
		public BaseDataList GetPatternMastersFollower()
		{
			List<IPattern> patterns = GetPatternsFollower();
			BaseDataList masters = GetPatternMasterList();
			BaseDataList list = new BaseDataList();
			
			foreach (BaseData item in patterns)
			{
				foreach (BaseData subItem in masters)
				{
					if (item.ContainsSubID(subItem.ID))
					{
						list.Add(subItem, false);
					}
				}
			}
			return list;
		}
		
		/// <summary>
		/// ChannelOutExtraList never returns null because its getter creates the dictionary, so
		/// that key check always runs.
		/// </summary>
		public Boolean ContainsChannelID(Guid value)
		{
			if (ChannelIn != null && ChannelIn.ID == value)
			{
				return true;
			}
			
			if (ChannelInExtra != null && ChannelInExtra.ID == value)
			{
				return true;
			}
			
			if (ChannelOut != null && ChannelOut.ID == value)
			{
				return true;
			}
			
			if (ChannelOutExtraList != null)
			{
				if (ChannelOutExtraList.ContainsKey(value))
				{
					return true;
				}
			}
			
			foreach (KeyValuePair<IChannel, List<Object>> item in ChannelOutListReferences)
			{
				if (item.Key.ID == value)
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Compares by reference, not by ID as ContainsChannelID does.
		/// </summary>
		public Boolean EqualsChannelIn(IChannel channel)
		{
			if (ChannelIn == channel)
			{
				return true;
			}
			
			if (ChannelInExtra == channel)
			{
				return true;
			}
			return false;
		}
		
		public Boolean EqualsChannelOut(IChannel channel)
		{
			if (ChannelOut == channel)
			{
				return true;
			}
			
			foreach (KeyValuePair<IChannel, List<Object>> item in ChannelOutListReferences)
			{
				if (item.Key == channel)
				{
					return true;
				}
			}
			return false;
		}
		
		public Boolean CheckLabel(Guid idAction)
		{
			return VariableOut.IdAction == idAction;
		}
	}
}
