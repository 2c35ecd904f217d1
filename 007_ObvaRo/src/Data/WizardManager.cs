/*
 * Keeps the wizard's bindings between project channels and virtual objects (templates) and the
 * connections between them, reading modules and settings from the global project and settings
 * singletons on each access. Channels are bound with Add and unbound with Remove, which also drops
 * every connection and logic-function reference held by the template's real channel IDs.
 * SetConnections fills a connection's channels, tags and cloned references, and
 * Connection_AlingTransition matches LED pattern transitions to a diverter's ramp time.
 * GetAllReferences replaces m_referencesExtra on each call, so GetAllReferencesExtra only has
 * meaning after it. Stimulus lists and build errors are cached in non-serialized fields.
 */
namespace ObvaRo.Data {
	using System;
	using System.Collections.Generic;
	using System.Collections;

	using ObvaRo.Tools;

	using ObvaRo;
	using ObvaRo.Data.Base_Class;
	using ObvaRo.Data.Project;
	using ObvaRo.Data.Project.Wizard;
	using ObvaRo.Enum;
	using ObvaRo.Interface;
	using ObvaRo.Json;
	using Data.Project;
	using Json;
	using Language;

	using TagReference = Data.Project.Wizard.VariableLink;

	/// <summary>
	/// Project and Settings are not stored here; each access resolves them from singletons, while
	/// sort state, connections, templates and extra references are serialized fields.
	/// </summary>
	[Serializable]
	public class WizardManager : Project.IWizardManager, IComparable {

		#region Fields

		public IProject Project {
			get { return ProjectManager.Instance; }
		}

		public WizardSettings Settings {
			get { return Global.Instance.WizardSettings; }
		}

		object m_sortedColumn = null;
		public object SortedColumn {
			get { return m_sortedColumn; }
			set { m_sortedColumn = value; }
		}

		object m_sortedDirection = null;
		public object SortedDirection {
			get { return m_sortedDirection; }
			set { m_sortedDirection = value; }
		}

		/// <summary>
		/// Sort state is kept as untyped objects; the sort counts as empty when either the column
		/// or the direction is unset.
		/// </summary>
		public bool SortedEmpty() {
			return SortedColumn == null || SortedDirection == null;
		}

		public void Clear() {
		}

		Connections m_connection = new Connections();
		public Connections Connections {
			get { return m_connection; }
			set { m_connection = value; }
		}

		/// <summary>
		/// The getter recreates the list when the field is null, so every caller of Items gets a
		/// non-null collection.
		/// </summary>
		Project.Templates m_items = new Project.Templates();
		public Project.Templates Items {
			get {
				if (m_items == null)
					m_items = new Project.Templates();
				return m_items;
			}
		}

		/// <summary>
		/// Maps a real channel ID to the cloned references filed under it as extra references;
		/// rebuilt by each GetAllReferences call.
		/// </summary>
		Dictionary<Guid, List<object>> m_referencesExtra;
		public Dictionary<Guid, List<object>> ReferencesExtra {
			get { return m_referencesExtra; }
			set { m_referencesExtra = value; }
		}

		/// <summary>
		/// Not serialized, so after deserialization it is null and GetAllStimulus rebuilds it on
		/// the next call.
		/// </summary>
		[NonSerialized]
		BaseDataList m_AllStimulus = new BaseDataList();
		/// <summary>
		/// Returns the cached list unless it is empty or recreate is set. Otherwise it refills that
		/// same list with each module followed by its qualifying channels. The cache ignores the
		/// arguments, so a call with other settings or exclusions gets the earlier list unless
		/// recreate is true. Because output is the cached list itself, the final removals of
		/// excluded items, modules included, persist in the cache.
		/// </summary>
		public BaseDataList GetAllStimulus(bool recreate = false, bool usedLogicFunctionSetting = false, params BaseData[] argsExclude) {
			List<BaseData> listExclude = new List<BaseData>(argsExclude);
			if (m_AllStimulus == null || recreate) {
				m_AllStimulus = new BaseDataList();
			}
			if (!recreate && m_AllStimulus.Count > 0) {
				return m_AllStimulus;
			}
			BaseDataList output = m_AllStimulus;
			ModuleList modules = Project.Modules;
			foreach (Module module in modules) {
				output.Add(module, false);
				foreach (PhysicalInput subItem in module.Inputs) {
					AddStimulus(output, subItem, 
						ePhysical.Input, usedLogicFunctionSetting);
				}
				foreach (PhysicalOutput subItem in module.Outputs) {
					AddStimulus(output, subItem, 
						ePhysical.Output, usedLogicFunctionSetting);
				}
				foreach (GeneralOutput subItem in module.OutputsGeneral) {
					AddStimulus(output, subItem, 
						ePhysical.Output, usedLogicFunctionSetting);
				}
				foreach (LogicFunction subItem in module.LogicFunctions) {
					if (!listExclude.Contains(subItem)) {
						AddStimulus(output, subItem, 
							ePhysical.LogicalFunction, usedLogicFunctionSetting);
					}
				}
			}
			foreach (BaseData baseDataExclude in argsExclude) {
				output.Remove(baseDataExclude);
			}
			return output;
		}

		/// <summary>
		/// Skips empty channels, then maps the channel to its virtual object. It keeps the object
		/// only when its code is allowed: by the global relationships for the given physical type,
		/// or by the logic-function setting's sub-codes. The Contains check means several channels
		/// bound to one object add a single entry.
		/// </summary>
		void AddStimulus(BaseDataList list, IChannel subItem, ePhysical type, bool usedLogicFunctionSetting) {
			if (subItem.IsEmpty()) {
				return;
			}
			ObjectVirtual objectVirtual = GetObjectVirtual(subItem, null);
			if (!usedLogicFunctionSetting) {//global
				if (!Global.Instance.WizardSettings.Relationships.ContainsCode(objectVirtual.Info.Code, type)) {
					return;
				}
			} else {//logic function
				if (!Global.Instance.WizardSettings.LogicFunctionSetting.ContainsSubCode(objectVirtual.Info.Code)) {
					return;
				}
			}
			if (list.Contains(objectVirtual)) {
				return;
			}
			list.Add(objectVirtual, false);
		}

		public void Fix() {
		}

		/// <summary>
		/// Drops templates whose real channel IDs the project no longer resolves, where
		/// GetChannelsByID returns null. After each removal i steps back, because the later
		/// templates shift down one place.
		/// </summary>
		public void Fix(IProject prj) {
			for (int i = 0; i < Items.Count; i++) {
				Template template = Items[i];
				List<IChannel> channels = prj.GetChannelsByID(template.IdChannelsReal);
				if (channels == null) {
					Remove(template);
					i--;
				}
			}
		}

		//========================================
		
		public void Remove(Template item) {
			// Connections for each real channel are removed before the template leaves Items.
			// Unlike Remove(IChannel), this overload touches no descriptions, logic functions or
			// settings.
			foreach (Guid id in item.IdChannelsReal) {
				Connections.RemoveAll(id);
			}
			Items.Remove(item);
		}

		/// <summary>
		/// Missing TagOut and TagIn are filled on the stored connections themselves, so they
		/// persist. For an everyone connection the out tag comes from the first channel in
		/// ChannelOutListReferences. With filter set, a new list holds only the connections whose
		/// out tag and out action the settings allow.
		/// </summary>
		public BaseDataList GetConnections(bool filter = false) {
			BaseDataList items = Connections.GetBaseList();
			foreach (Connection item in items) {
				if (item.TagOut == null) {
					if (item.IsEveryone()) {
						item.TagOut = GetObjectVirtual(null, item);
					}
					else {
						item.TagOut = GetObjectVirtual(item.ChannelOut, item);
					}
				}
				if (item.TagIn == null) {
					item.TagIn = GetObjectVirtual(item.ChannelIn, item);
				}
			}
			if (!filter) {
				return items;
			}
			else {
				BaseDataList output = new BaseDataList();
				foreach (Connection item in items) {
					if (Settings.CanUseForConnection(item.TagOut, item.VariableOut.IdAction)) {
						output.Add(item, true);
					}
				}
				return output;
			}
		}

		/// <summary>
		/// Looks up the template bound to the object and returns true as soon as any of its real
		/// channels has a normal or an extra connection.
		/// </summary>
		public bool HaveConnection(ObjectVirtual itemOV) {
			Template item = GetItem(itemOV);
			foreach (Guid id in item.IdChannelsReal) {
				Connections connections;
				connections = Connections.GetConnectionListByChannelID(id);
				if (connections.Count != 0) {
					return true;
				}
				connections = Connections.GetConnectionListExtraByChannelID(id);
				if (connections.Count != 0) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Only templates whose data the wizard settings accept for templates are listed.
		/// </summary>
		public BaseDataList GetObjects() {
			BaseDataList output = new BaseDataList();
			foreach (Template template in Items) {
				if (Settings.CanUseForTemplate(template.Data)) {
					output.Add(template, false);
				}
			}
			return output;
		}

		#region Logic function

		/// <summary>
		/// Collects the non-empty logic functions of every module afresh on each call;
		/// GetLogicFunction and ContainsInLogicFunction scan this new list.
		/// </summary>
		public BaseDataList GetLogicFunctions() {
			BaseDataList output = new BaseDataList();
			foreach (Module module in Project.Modules) {
				foreach (LogicFunction item in module.LogicFunctions) {
					if (!item.IsEmpty()) {
						output.Add(item, false);
					}
				}
			}
			return output;
		}

		public BaseData GetLogicFunction(Guid id) {
			BaseDataList items = GetLogicFunctions();
			return items.GetElementByID(id);
		}

		/// <summary>
		/// Skips the function itself, so a logic function never counts as contained in itself.
		/// </summary>
		public bool ContainsInLogicFunction(LogicFunction data) {
			BaseDataList items = GetLogicFunctions();
			foreach (LogicFunction item in items) {
				if (item != data && item.Contains(data)) {
					return true;
				}
			}
			return false;
		}

		#endregion

		//========================================

		public Template GetItem(Guid id, bool isVirtual = false) {
			return Items.GetItemByChannelID(id, isVirtual);
		}

		public Template GetItem(ObjectVirtual item) {
			Template output = Items.GetItemByData(item);
			if (output != null) {
				return output;
			}
			return null;
		}

		public Template GetItem(IChannel channel, bool isVirtual = false) {
			return GetItem(channel.ID, isVirtual);
		}

		public int GetIndexImage(IChannel channel) {
			return Items.GetIndexImage(channel.ID);
		}

		/// <summary>
		/// A connection is resolved through its out virtual object, and a logic function returns
		/// its own module directly. Any other value, or an object no module owns, yields null.
		/// </summary>
		public Module GetModule(object value) {
			ObjectVirtual template = null;
			if (value is Connection) {
				template = GetObjectVirtual(value as Connection);
			}
			else if (value is ObjectVirtual) {
				template = value as ObjectVirtual;
			}
			else if (value is LogicFunction) {
				return (value as LogicFunction).Module;
			}
			else {
				return null;
			}
			Module module = Project.GetModuleByObjectVirtual(template);
			if (module == null) {
				return null;
			}
			return module;
		}

		//========================================

		public bool CanAdd(ObjectVirtual data, IChannel channel) {
			// An object with several channels needs at least that many empty channels of the same
			// kind on the target channel's module. For example, an object with 3 channels and a
			// module with 2 empty inputs gives false. Single-channel objects, and channel kinds
			// not listed, always pass.
			if (data.MoreObject()) {
				int count = data.GetChannelList().Count;
				if (channel is PhysicalInput) {
					return CanAdd(channel.Module.Inputs, count);
				}
				else if (channel is PhysicalOutput) {
					return CanAdd(channel.Module.Outputs, count);
				}
				else if (channel is GeneralOutput) {
					return CanAdd(channel.Module.OutputsGeneral, count);
				}
				else if (channel is LogicFunction) {
					return CanAdd(channel.Module.LogicFunctions, count);
				}
			}
			return true;
		}

		/// <summary>
		/// Counts empty channels in the collection and compares the count with the number the
		/// object needs.
		/// </summary>
		bool CanAdd(IList collection, int cntObj) {
			int cntEmpty = 0;
			foreach (IChannel channel in collection) {
				if (channel.IsEmpty()) {
					cntEmpty++;
				}
			}
			return cntEmpty >= cntObj;
		}

		/// <summary>
		/// Only an empty channel with no description gets a name. Multi-channel objects get their
		/// name followed by extraText, trimmed, so a null extraText leaves no trailing space. The
		/// binding is then stored in Items, and the channel's entry leaves the setting manager.
		/// </summary>
		public void Add(IChannel channelR, ObjectVirtual data, Guid channelVID, string extraText = null) {
			if (channelR.IsEmpty()) {
				if (channelR.IsNullOrEmptyDesc()) {
					if (data.MoreObject()) {
						channelR.Desc = string.Format("{0} {1}", data.GetName(), extraText).Trim();
					}
					else {
						channelR.Desc = data.GetName();
					}
				}
			}
			Items.Add(channelR.ID, channelVID, data);
			Global.Instance.SettingManager.Remove(channelR);
		}

		/// <summary>
		/// The description is cleared first when emptyName is set, even if the channel has no
		/// template. For a bound channel it removes connections and calls Clear(id) on every logic
		/// function for each real channel of the template. Removing one channel of a multi-channel
		/// object therefore unbinds all of its channels.
		/// </summary>
		public void Remove(IChannel channel, bool emptyName = true) { //wizardmanager
			if (emptyName) {
				channel.Desc = string.Empty;
			}

			Template item = GetItem(channel);
			if (item == null) {
				return;
			}
			if (channel is LogicFunction) {
				channel.Clear();//evitar volver a mostrar la referencia del logic function
			}//esto es porque cuando se borra el logic function luego cuando se 
			//reconstruye el proyecto sigue el connection manteniendo la referencia al logic function y se muestra
			foreach (Guid id in item.IdChannelsReal) {
				Connections.RemoveAll(id);
			}
			BaseDataList lfs = GetLogicFunctions();
			foreach (Guid id in item.IdChannelsReal) {
				foreach (LogicFunction lf in lfs) {
					lf.Clear(id);
				}
			}
			
			Items.Remove(item);
			Global.Instance.SettingManager.Remove(channel);
		}

		/// <summary>
		/// Unbinds every input, output, general output and logic function of the module, clearing
		/// their descriptions, then removes the module from the project's setting manager.
		/// </summary>
		public void Remove(Module module) {
			foreach (PhysicalInput subItem in module.Inputs) {
				Remove(subItem);
			}
			foreach (PhysicalOutput subItem in module.Outputs) {
				Remove(subItem);
			}
			foreach (GeneralOutput subItem in module.OutputsGeneral) {
				Remove(subItem);
			}
			foreach (LogicFunction subItem in module.LogicFunctions) {
				Remove(subItem);
			}
			Project.SettingManager.Remove(module);
		}

		public bool Contains(Guid id) {
			return Items.ContainsChannel(id);
		}

		public bool MoreObject(IChannel channel) {
			Template item = GetItem(channel);
			if (item == null) {
				return false;
			}
			return item.Data.MoreObject();
		}

		/// <summary>
		/// Guid.Empty returns null before any lookup.
		/// </summary>
		public ObjectVirtual GetObjectVirtual(Guid channelId) {
			if (channelId == Guid.Empty) {
				return null;
			}
			Template template = GetItem(channelId);
			if (template == null) {
				return null;
			}
			return template.Data;
		}

		/// <summary>
		/// For an everyone connection, the channel argument is replaced by the first key of
		/// ChannelOutListReferences before the template lookup.
		/// </summary>
		public ObjectVirtual GetObjectVirtual(IChannel channel, Connection connection = null) { //wizardManager
			if (connection != null) {
				if (connection.IsEveryone()) {
					var enumerator = connection.ChannelOutListReferences.Keys.GetEnumerator();
					enumerator.MoveNext();
					channel = enumerator.Current;
				}
			}
			if (channel == null) {
				return null;
			}
			Template item = GetItem(channel);
			if (item == null) {
				return null;
			}
			return item.Data;
		}

		/// <summary>
		/// Same resolution as the overload above, but it starts from the connection's ChannelOut.
		/// </summary>
		public ObjectVirtual GetObjectVirtual(Connection value) {
			IChannel channel = value.ChannelOut;
			if (value.IsEveryone()) {
				var enumerator = value.ChannelOutListReferences.Keys.GetEnumerator();
				enumerator.MoveNext();
				channel = enumerator.Current;
			}
			if (channel == null) {
				return null;
			}
			Template item = GetItem(channel);
			if (item == null) {
				return null;
			}
			return item.Data;
		}

		/// <summary>
		/// Joins with "/" the distinct display names of the real channels of the first template
		/// whose data is itemOV. For example, channels shown as In1 and In2 give "In1/In2". When
		/// nothing matches, itemOV's own text is returned.
		/// </summary>
		public string GetNameJoin(IProject project, ObjectVirtual itemOV) {
			Lines names = new Lines();
			foreach (Template itemT in Items) {
				if (itemT.Data == itemOV) {
					List<IChannel> channels = project.GetChannelsByID(itemT.IdChannelsReal);
					foreach (IChannel itemR in channels) {
						if (!names.Contains(itemR.ToString())) {
							names.Add(itemR.ToString());
						}
					}
					break;
				}
			}
			if (names.Count != 0) {
				return names.GetJoinString("/");
			}
			return itemOV.ToString();
		}

		/// <summary>
		/// Matches by ID rather than by reference and gathers the real channel IDs of every
		/// matching template.
		/// </summary>
		public List<Guid> GetChannelIDList(ObjectVirtual data) {
			List<Guid> output = new List<Guid>();
			foreach (Template tag in Items) {
				if (tag.Data.ID == data.ID) {
					output.AddRange(tag.IdChannelsReal);
				}
			}
			return output;
		}

		/// <summary>
		/// Asks the template found for this channel for the virtual channel paired with the
		/// channel's ID; null when the channel is not bound.
		/// </summary>
		public IChannel GetChannel(IChannel channel, bool isVirtual = false) {
			Template template = GetItem(channel, isVirtual);
			if (template == null) {
				return null;
			}
			return template.GetChannelVirtual(channel.ID);
		}

		/// <summary>
		/// The lookup is done with isVirtual set. The template maps the channel's ID to its
		/// counterpart, or Guid.Empty is returned when there is no template.
		/// </summary>
		public Guid GetChannelID(IChannel channel) {
			Template template = GetItem(channel, true);
			if (template == null) {
				return Guid.Empty;
			}
			return template.GetChannelID(channel.ID);
		}

		/// <summary>
		/// Maps a virtual channel ID of itemOV's template to its real channel ID, or Guid.Empty
		/// when itemOV is not bound.
		/// </summary>
		public Guid GetChannelID(ObjectVirtual itemOV, Guid idChannelVirtual) {
			Template template = GetItem(itemOV);
			if (template == null) {
				return Guid.Empty;
			}
			return template.GetChannelID(idChannelVirtual);
		}

		//----------------------------------------
		#region Conexiones

		public void Add(Connection item) {//wizardmanager
			// Owner is set first so the stored connection points to this collection. A connection
			// equal by MyCompareTo replaces the existing entry instead of being duplicated. Either
			// way, its LED transitions are then aligned with the ramp time.
			item.Owner = Connections;
			if (!Contains(item)) {
				Connections.Add(item, false);
			}
			else {
				int index = GetIndex(item);
				Connections[index] = item;
			}
			Connection_AlingTransition(item);
		}

		/// <summary>
		/// Linear search using MyCompareTo; returns -1 when no stored connection compares equal.
		/// </summary>
		public int GetIndex(Connection item) {
			for (int i = 0; i < Connections.Count; i++) {
				if (Connections[i].MyCompareTo(item) == 0) {
					return i;
				}
			}
			return -1;
		}

		public bool Contains(Connection item) {
			return Connections.MyContains(item);
		}

		public BaseDataList GetItems(IChannel item, bool outgoing) {
			return Connections.GetItems(item, outgoing);
		}

		#endregion
		//----------------------------------------

		public Connection CreateConnection(ObjectVirtual dataIn, ObjectVirtual dataOut) {
			// Builds a connection between two bound objects without adding it to Connections. In
			// links come from the in template's list with false and out links with true, each
			// filtered by the settings. ChannelIn is the real channel of the first remaining in
			// link.
			Template templateIn = GetItem(dataIn);
			Template templateOut = GetItem(dataOut);
			BaseDataList varLinkInList = templateIn.GetVariableLinkList(false);
			BaseDataList varLinkOutList = templateOut.GetVariableLinkList(true);
			Settings.ApplyFilter(ref varLinkInList, templateIn);
			Settings.ApplyFilter(ref varLinkOutList, templateIn.Data.Info, templateOut.Data.Info);
			return new Connection {
				ChannelIn = GetChannelIn(varLinkInList, templateIn),
				VariableLinkInList = varLinkInList,
				VariableLinkOutList = varLinkOutList,
			};
		}

		/// <summary>
		/// Resolves the channel to its object, then the object back to its template, and finds the
		/// link by variable ID in the list read with false. It returns null at any missing step.
		/// </summary>
		public TagReference GetVariableLink(Guid IdVariable, Guid IdChannel) {
			ObjectVirtual itemOut = GetObjectVirtual(IdChannel);
			if (itemOut == null) {
				return null;
			}
			Template template = GetItem(itemOut);
			if (template == null) {
				return null;
			}
			BaseDataList links = template.GetVariableLinkList(false);
			return (TagReference)links.GetElementByID(IdVariable);
		}

		public BaseDataList GetVariableLinkInList(ObjectVirtual data) {
			if (data == null) {
				return null;
			}
			Template template = GetItem(data);
			BaseDataList output = template.GetVariableLinkList(false);
			Settings.ApplyFilter(ref output, template);
			return output;
		}
		
		/// <summary>
		/// Virtual templates and empty lists give null. Otherwise the first link's channel ID is
		/// mapped through the template to a real ID and resolved in the project.
		/// </summary>
		public IChannel GetChannelIn(BaseDataList collection, Template template) {
			if (template.IsVirtual) {
				return null;
			}
			if (collection.Count == 0) {
				return null;
			}
			TagReference link = collection[0] as TagReference;
			Guid id = template.GetChannelID(link.GetChannelID());
			return Project.GetChannelByID(id);
		}

		public Hashtable GetExtraStimulus(string code) {
			return Settings.Relationships.GetHashtableCodesExtra(code);
		}

		//----------------------------------------

		public bool CanLink(object data1, object data2, bool IO) {
			// IO picks the output side: true means data1 is out and data2 is in, false the
			// reverse. Either may be a virtual object or a channel. Linking is possible when any
			// filtered link of the in template is marked Used, and the same object on both sides
			// is refused at once.
			Template itemOut = null, itemIn = null;
			if (data1 == data2) {
				return false;
			}
			if (IO) {
				if (data1 is ObjectVirtual) {
					itemOut = GetItem(data1 as ObjectVirtual);
				}
				else if (data1 is IChannel) {
					itemOut = GetItem(data1 as IChannel);
				}
				if (data2 is ObjectVirtual) {
					itemIn = GetItem(data2 as ObjectVirtual);
				}
				else if (data2 is IChannel) {
					itemIn = GetItem(data2 as IChannel);
				}
			}
			else {
				if (data1 is ObjectVirtual) {
					itemIn = GetItem(data1 as ObjectVirtual);
				}
				else if (data1 is IChannel) {
					itemIn = GetItem(data1 as IChannel);
				}
				if (data2 is ObjectVirtual) {
					itemOut = GetItem(data2 as ObjectVirtual);
				}
				else if (data2 is IChannel) {
					itemOut = GetItem(data2 as IChannel);
				}
			}
			BaseDataList cols = itemIn.GetVariableLinkList(true);
			Settings.ApplyFilter(ref cols, itemOut.Data.Info, itemIn.Data.Info);
			foreach (TagReference item in cols) {
				if (item.Used) {
					return true;
				}
			}
			return false;
		}

		//----------------------------------------

		public bool AreRecursiveConnection(ObjectVirtual itemIn, ObjectVirtual itemOut) {
			// For a non-input itemIn, it first looks for a stored connection whose in tag is
			// itemOut and whose out tag is itemIn. It then asks each stored connection whether the
			// pair closes a loop through it.
			if (!itemIn.IsInput()) {
				if (AreRecursiveConnection(Connections, itemOut, itemIn, null)) {
					return true;
				}
			}
			foreach (Connection item in Connections) {
				if (AreRecursiveConnection(item, itemIn, itemOut)) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Looks one level deep. The candidates are the in tags of connections whose out tag is
		/// objIn. A hit is a stored connection whose in tag is objOut and whose out tag is one of
		/// those non-input candidates.
		/// </summary>
		public bool AreRecursiveConnection(Connection item, ObjectVirtual objIn, ObjectVirtual objOut) {
			BaseDataList varLinksIn = item.VariableLinkInList;
			BaseDataList varLinksOut = item.VariableLinkOutList;
			List<ObjectVirtual> list = GetStimulus(item.Owner, objIn);
			foreach (ObjectVirtual objRef in list) {
				// A connection from objOut back to a stimulus of objIn would close a loop.
				if (!objRef.IsInput()) {
					if (AreRecursiveConnection(item.Owner, objOut, objRef, item)) {
						return true;
					}
				}
			}
			return false;
		}

		//----------------------------------------

		public bool AreRecursiveConnection(Connections connections, ObjectVirtual objIn, ObjectVirtual objOut, Connection itemCheck) {
			foreach (Connection item in connections) {
				if (item.TagIn == objIn && item.TagOut == objOut) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the in tags of all connections driven by data, one entry per connection, so
		/// duplicates are possible.
		/// </summary>
		public List<ObjectVirtual> GetStimulus(Connections connections, ObjectVirtual data) {
			List<ObjectVirtual> output = new List<ObjectVirtual>();
			foreach (Connection connection in connections) {
				BaseDataList varLinksIn = connection.VariableLinkInList;
				BaseDataList varLinksOut = connection.VariableLinkOutList;
				if (connection.TagOut == data) {
					output.Add(connection.TagIn);
				}
			}
			return output;
		}

		public bool AreRecursiveConnection(Connection collection, ObjectVirtual objIn, ObjectVirtual objOut, ObjectVirtual objRef) {
			return true;
		}

		//----------------------------------------

		public List<object> GetAllReferences(IChannel channel, TagReference variableLink, Guid channelVID) {
			// Resolves references through the virtual channel ID; the full overload takes this
			// path because channelV is null.
			return GetAllReferences(channel, variableLink, channelVID, null, null);
		}

		/// <summary>
		/// Resolves references through the given object and virtual channel; channelVID stays
		/// Guid.Empty.
		/// </summary>
		public List<object> GetAllReferences(IChannel channel, TagReference variableLink, ObjectVirtual data, IChannel channelV) {
			return GetAllReferences(channel, variableLink, Guid.Empty, data, channelV);
		}

		/// <summary>
		/// Clones the link's tag and all references of the object, gives each clone a new ID, and
		/// registers old to new IDs with ManagerGuid. Replace runs once, after every clone is
		/// registered. Clones named in the object's extra references are filed in m_referencesExtra
		/// under their real channel ID and removed from the result. Side effects: tagRef.Desc takes
		/// the link's description, and m_referencesExtra is replaced on every call.
		/// </summary>
		public List<object> GetAllReferences(IChannel channel, TagReference variableLink, Guid channelVID, ObjectVirtual data, IChannel channelV) {
			ManagerGuid manager = new ManagerGuid();
			if (data == null) {
				data = GetObjectVirtual(channel);
			}
			BaseData tagRef = variableLink.TagRef;
			tagRef.Desc = variableLink.Desc;
			//Load references
			BaseDataList references = new BaseDataList();
			if (channelV == null) {
				//este no debe comentar porque cuando se intenta pasar un evento a un transicion
				//utiliza esto porque antes pasaban todo en el ChannelID lo cual no estaba bien
				references = data.GetAllReferences(tagRef, channelVID);
			}
			else {
				references = data.GetAllReferences(tagRef, channelV);
			}
			var refExtra = data.GetAllReferencesExtra();
			var refLeds = data.GetAllReferencesShared();
			CheckExtraIncoming(data, ref references);
			
			List<object> output = new List<object>();
			m_referencesExtra = new Dictionary<Guid, List<object>>();
			// The tag clone is placed ahead of the reference clones.
			output.Add(tagRef.Clone());
			foreach (BaseData reference in references) {
				output.Add(reference.Clone());
			}
			Template temp = GetItem(data);
			foreach (BaseData data1 in output) {
				Guid oldId = data1.ID;
				// The old ID is kept because the extra-reference lists hold the pre-clone IDs,
				// which the IndexOf check below matches against.
				data1.ID = Guid.NewGuid();
				manager.Add(oldId, data1);
				data1.Parent = null;
				foreach (var item in refExtra) {
					// Every extra key gets an entry, even an empty list, once any clone is
					// processed.
					Guid idCV = temp.GetChannelID(item.Key);
					if (!m_referencesExtra.ContainsKey(idCV)) {
						m_referencesExtra.Add(idCV, new List<object>());
					}
					var index = item.Value.IndexOf(oldId);
					if (index != -1) {
						m_referencesExtra[idCV].Add(data1);
					}
				}
			}
			manager.Replace();

			//Remove de shared
			foreach (KeyValuePair<Guid,List<object>> item in m_referencesExtra) {				
				// The index steps back after a removal so the item that shifts into place is not
				// skipped.
				for (int i = 0; i < output.Count; i++) {
					var data1 = output[i];
					if (item.Value.Contains(data1)) {
						output.Remove(data1);
						i--;
					}
				}
			}
			return output;
		}

		/// <summary>
		/// For each LED pattern that names a function-block variable, it looks that item up on the
		/// object. If the item is incoming data, it is flagged Extra and moved to the front of the
		/// list, ahead of the original entries.
		/// </summary>
		public void CheckExtraIncoming(ObjectVirtual data, ref BaseDataList list) {
			BaseDataList extra = new BaseDataList();
			foreach (BaseData variable in list) {
				if (variable is LedPattern) {					
					var lp = variable as LedPattern;
					if (lp.VariableCodeFBID != Guid.Empty) {
						var vci = data.GetItemByID(lp.VariableCodeFBID);
						if (vci is VariableCodeIncomingData) {
							(vci as VariableCodeIncomingData).Extra = true;
							extra.Add(vci, true);
						}
					}
				}
			}
			list.InsertRange(0, extra);
		}

		/// <summary>
		/// Holds the map from the latest GetAllReferences call and is null before the first call.
		/// </summary>
		public Dictionary<Guid, List<object>> GetAllReferencesExtra() {
			return m_referencesExtra;
		}

		//----------------------------------------

		public SystemParameters GetSystemParamenters() {
			foreach (Template itemT in Items) {
				return itemT.Data.SystemParameters.Clone();
			}
			return new SystemParameters();//esto solo sucede cuando no existen modules
		}

		public EmbeddedFunction GetEmbeddedFunction(ObjectVirtual template) {
			return template.EmbeddedFunction.Clone();
		}

		/// <summary>
		/// Works only as an equality test: 0 when templates and connections match, and -1
		/// otherwise, including for null or other types. It never returns a positive value.
		/// </summary>
		public int CompareTo(object obj) {
			WizardManager wm = obj as WizardManager;
			if (wm == null) {
				return -1;
			}
			if (!SharedMethods.AreListsEquals(wm.Items, Items, true)) {
				return -1;
			}
			if (!SharedMethods.AreListsEquals(wm.Connections, Connections, true)) {
				return -1;
			}
			return 0;
		}

		//----------------------------------------

		public void UpdateObjectVirtual(List<IChannel> channelList, Template template, ObjectVirtual oldOV, ObjectVirtual newOV) {
			// Unbinds through the first channel while keeping descriptions, which drops the whole
			// template and its connections. It then rebinds a clone of newOV. A single-channel
			// object goes on the first channel with newOV's first virtual channel. A multi-channel
			// object pairs each real channel with the virtual channel that the passed template
			// held for it.
			Remove(channelList[0], false);
			ObjectVirtual tempOV = newOV.Clone();
			if (!tempOV.MoreObject()) {
				Guid channelVID = newOV.GetChannelList()[0].ID;
				Add(channelList[0], tempOV, channelVID);
			}
			else {
				foreach (IChannel rChannel in channelList) {
					IChannel vChannel = template.GetChannelVirtual(rChannel.ID);
					Add(rChannel, tempOV, vChannel.ID);
				}
			}
		}

		/// <summary>
		/// Applies the chosen links (null keeps the current ones) and re-resolves ChannelIn when it
		/// is missing or the in object has several channels. It then stores the extra in channel
		/// and link, calls Clear, and rebuilds the out side. Finally the connection leaves the
		/// setting manager.
		/// </summary>
		public void SetConnections(IProject project, ref Connection connection,
				TagReference variableLinkIn, TagReference variableLinkOut,
				TagReference variableLinkInExtra = null, IChannel channelInExtra = null) {
			if (variableLinkIn != null) {
				connection.VariableIn = variableLinkIn;
			}
			if (connection.ChannelIn == null || connection.TagIn.MoreObject()) {
				//atualiza el channel in si fuera null o si seleccionaron other y cambiaron de desc, el more object nunca da null
				Guid idVirtualIn = connection.VariableIn.IdChannel;
				Guid idIn = GetChannelID(connection.TagIn, idVirtualIn);
				connection.ChannelIn = project.GetChannelByID(idIn);
			}
			connection.ChannelInExtra = channelInExtra;
			connection.VariableInExtra = variableLinkInExtra;
			if (variableLinkOut != null) {
				connection.VariableOut = variableLinkOut;
			}
			connection.Clear();
			if (connection.IsEveryone()) {
				if (connection.TagOut == null) {
					connection.TagOut = GetObjectVirtual(null, connection);
				}
				else {
					// An everyone connection that already has an out tag gets a fresh placeholder
					// channel from PhysicalAll.New().
					connection.ChannelOut = PhysicalAll.New();
				}
				// Each channel of the out object gets its own cloned reference list, keyed by the
				// matching real channel of the out module.
				BaseDataList physicalOutList = connection.TagOut.GetChannelList();
				foreach (IChannel channel in physicalOutList) {
					ObjectVirtual tagOut = connection.TagOut;
					Guid idOut = GetChannelID(tagOut, channel.ID);
					IChannel channelActual = connection.ModuleOut.GetChannelByID(idOut);
					connection.ChannelOutListReferences.Add(channelActual, new List<object>());
					connection.ChannelOutListReferences[channelActual] =
						GetAllReferences(channelActual, connection.VariableOut, tagOut, channel);
				}
			}
			else {
				if (connection.TagOut == null) {
					connection.TagOut = GetObjectVirtual(connection.ChannelOut, connection);
				}
				//atualiza el channel out si fuera null
				Guid idVirtualOut = connection.VariableOut.IdChannel;
				Guid idOut = GetChannelID(connection.TagOut, idVirtualOut);
				connection.ChannelOut = project.GetChannelByID(idOut);
				// References must be built before ChannelOutExtraList is read, because
				// GetAllReferences is what fills the extra map.
				connection.References = GetAllReferences(connection.ChannelOut, connection.VariableOut, idVirtualOut);
				connection.ChannelOutExtraList = GetAllReferencesExtra();
			}
			Global.Instance.SettingManager.Remove(connection);
		}

		/// <summary>
		/// Fills missing tags through GetConnections, then aligns every connection without stopping
		/// at the first change. It reports whether any connection changed.
		/// </summary>
		public bool CheckConnections() {
			bool rt = false;
			BaseDataList outputs = GetConnections();
			foreach (Connection item in outputs) {
				if (Connection_AlingTransition(item)) {
					rt = true;
				}
			}
			return rt;
		}

		/// <summary>
		/// Applies only when the in port is a diverter input and the out port an analog output. The
		/// diverter's ramp time goes to the master/follower LED pattern, or to each of them for an
		/// everyone connection. Returns true when a pattern reported a change.
		/// </summary>
		public bool Connection_AlingTransition(Connection item) {
			DriverHigh_Input_Diverter driverHighIn = item.GetDriverHighPortIn() as DriverHigh_Input_Diverter;
			DriverHigh_Output_Analog driverHighOut = item.GetDriverHighPortOut() as DriverHigh_Output_Analog;
			if (driverHighIn == null || driverHighOut == null) {
				return false;
			}
			decimal Ramp = driverHighIn.GetRampTime();
			if (!item.IsEveryone()) {
				LedPattern ledPattern = item.GetPatternMasterFollower() as LedPattern;
				if (!ledPattern.AlingTransition(Ramp)) {
					return false;
				}
			}
			else {
				bool changed = false;
				BaseDataList ledPatterns = item.GetPatternMastersFollower();
				foreach (LedPattern ledPattern in ledPatterns) {
					if (ledPattern.AlingTransition(Ramp)) {
						changed = true;
					}
				}
				if (!changed) {
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Outside wizard mode this is never recursive. Otherwise it is true when a stored
		/// connection already feeds the operand's real channel into this logic function, or when
		/// the operand is a logic function that contains this one.
		/// </summary>
		public bool CheckIsRecursive(LogicFunction logicFunction, LogicFunction.Operando item) {
			if (!Project.WizardMode) {
				return false;
			}
			foreach (Connection connection in Connections) {
				if (connection.ChannelIn == logicFunction && connection.ChannelOut.ID == item.IdChannelR) {
					return true;
				}
			}
			
			if (item.IsLogicFunction()) {
				LogicFunction rt = ProjectManager.Instance.Modules.GetLogicFunction(item);
				if (rt != null) {
					return rt.Contains(logicFunction.ID);
				}
			}
			return false;
		}

		/// <summary>
		/// Not serialized, and null until CheckBuild first runs.
		/// </summary>
		[NonSerialized]
		protected BaseDataList m_errorBuild;
		/// <summary>
		/// Rebuilds the error list from scratch with each used logic function that fails
		/// validation. Returns true when none failed, and GetErrorBuilder then returns the list.
		/// </summary>
		public bool CheckBuild() {
			m_errorBuild = new BaseDataList();
			BaseDataList source = GetLogicFunctions();
			foreach (LogicFunction item in source) {
				if (item.IsUsed()) {//para not build todos los otros se consideran usados
					///se puede solo tomar en cuenta los que estas usados
					if (!item.IsValid(null)) {
						m_errorBuild.Add(item, true);
					}
				}				
			}
			return m_errorBuild.Count == 0;
		}

		public BaseDataList GetErrorBuilder() {
			return m_errorBuild;
		}

		#endregion

	}

}
