/*
 * Ties project channels to template objects (ObjectVirtual data held in Template entries) and
 * manages the connections between those templates. Items is the working store; the
 * ItemsPhysical/ItemsTemplate dictionaries are read only by Fix(), which moves them into Items
 * when the template list is null. Connections are added through Add(Connection). SetConnections
 * fills a connection's channels and its cloned references through GetAllReferences.
 * GetAllReferences also rebuilds the shared m_referencesExtra dictionary, so GetAllReferencesExtra
 * must be read right after the GetAllReferences call it belongs to. Several IWizardManager members
 * are stubs that return a fixed value.
 */
using ObvaRo.Tools;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project.Wizard;
using ObvaRo.Interface;
using ObvaRo.Json;
using System;
using System.Collections;
using System.Collections.Generic;

namespace ObvaRo.Data.Project
{
    [Serializable]
    public class TemplateManager : IWizardManager, IComparable
    {
        #region Private Fields
        /// <summary>
        /// Read only by the parameterless Fix(), which looks up each Link value in m_itemsTemplate,
        /// adds the pair to Items and then clears both dictionaries.
        /// </summary>
        Dictionary<System.Guid, Link> m_itemsPhysical = new Dictionary<System.Guid, Link>();
        Dictionary<Link, ObjectVirtual> m_itemsTemplate = new Dictionary<Link, ObjectVirtual>();
        Connections m_itemsConnection = new Connections();
        /// <summary>
        /// Fix() treats null here as the signal to rebuild from the dictionaries. The Items getter
        /// replaces null with an empty list, so Fix() must run before anything reads Items, or the
        /// migration is skipped.
        /// </summary>
        Templates m_items = new Templates();
        object m_sortedColumn;
        object m_sortedDirection;
        /// <summary>
        /// Null until the first GetAllReferences call. Every call replaces it with a new
        /// dictionary.
        /// </summary>
        Dictionary<Guid, List<object>> m_referencesExtra;

        #endregion

        #region Serialization
        [Serializable]
        public class Link
        {
            Guid m_id1;
            Guid m_id2;

            public static Link New(Guid id1, Guid id2)
            {
                return new Link(id1, id2);
            }

            public Link(Guid id1, Guid id2)
            {
                m_id1 = id1;
                m_id2 = id2;
            }

            public Guid Id1 { get => m_id1; set => m_id1 = value; }
            public Guid Id2 { get => m_id2; set => m_id2 = value; }

            public override string ToString()
            {
                return string.Format("(P:{0})(PV:{1})", Id1, Id2);
            }

            /// <summary>
            /// object.Equals returns true when both sides are null and false when only one is null.
            /// Otherwise it calls Equals below, so two distinct Links with the same two IDs compare
            /// equal.
            /// </summary>
            public static bool operator ==(Link x, Link y)
            {
                return object.Equals(x, y);
            }

            public static bool operator !=(Link x, Link y)
            {
                return !object.Equals(x, y);
            }

            public override bool Equals(object obj)
            {
                Link link = obj as Link;
                // The cast to object keeps this null test from calling the overloaded == operator,
                // which would call Equals again.
                if ((object)link == null)
                {
                    return false;
                }

                if (link.Id1 == Id1 && link.Id2 == Id2)
                {
                    return true;
                }
                return false;
            }
        }
        #endregion

        #region Constructors
        public TemplateManager()
        {
        }
        #endregion

        #region Public Methods
        // interface IWizardManager
        public bool CheckIsRecursive(LogicFunction logicFunction, LogicFunction.Operando item)
        {
            return false;
        }

        public bool CheckBuild()
        {
            return true;
        }

        public void Clear()
        {

        }
        #endregion

        #region Public Properties

        public Dictionary<Guid, Link> ItemsPhysical
        {
            get { return m_itemsPhysical; }
            set { m_itemsPhysical = value; }
        }

        public Dictionary<Link, ObjectVirtual> ItemsTemplate
        {
            get { return m_itemsTemplate; }
            set { m_itemsTemplate = value; }
        }

        public Connections Connections
        {
            get => m_itemsConnection;
            set => m_itemsConnection = value;
        }

        public object SortedColumn { get => m_sortedColumn; set => m_sortedColumn = value; }
        public object SortedDirection { get => m_sortedDirection; set => m_sortedDirection = value; }

        /// <summary>
        /// True when either sort value is unset, because a sort needs both a column and a
        /// direction.
        /// </summary>
        public bool SortedEmpty()
        {
            return SortedColumn == null || SortedDirection == null;
        }

        public void Fix()
        {
            // Each connection is fixed first, even when the template list already exists and the
            // method returns early.
            foreach (Connection item in Connections)
            {
                item.Fix();
            }

            if (m_items != null)
            {
                return;
            }

            m_items = new Templates();
            foreach (KeyValuePair<Guid, Link> item in ItemsPhysical)
            {
                // The indexer throws KeyNotFoundException when a Link in ItemsPhysical has no
                // entry in ItemsTemplate. For example, two entries in ItemsPhysical produce two
                // Items.Add calls.
                ObjectVirtual objectVirtual = ItemsTemplate[item.Value];
                this.Items.Add(item.Value.Id1, item.Value.Id2, ItemsTemplate[item.Value]);
            }

            // The dictionaries are cleared so later saves and Fix() calls do not migrate the same
            // entries again.
            ItemsPhysical.Clear();
            ItemsTemplate.Clear();
        }

        /// <summary>
        /// Drops every template whose real channels the project returns null for. An empty list is
        /// kept.
        /// </summary>
        public void Fix(IProject prj)
        {
            for (int i = 0; i < this.Items.Count; i++)
            {
                Template item = this.Items[i];
                List<IChannel> list = prj.GetChannelsByID(item.IdChannelsReal);
                if (list == null)
                {
                    Remove(item);
                    // Steps the index back because Remove shifts the next template into slot i.
                    i--;
                }
            }
        }

        /// <summary>
        /// Connections on every real channel of the template go first, so no connection is left
        /// pointing at a removed template.
        /// </summary>
        public void Remove(Template item)
        {
            foreach (Guid channelId in item.IdChannelsReal)
            {
                this.Connections.RemoveAll(channelId);
            }

            Items.Remove(item);
        }

        public IProject Project { get { return ProjectManager.Instance; } }

        public WizardSettings Settings
        {
            get { return Global.Instance.WizardSettings; }
        }


        /// <summary>
        /// Fills in missing TagOut/TagIn on the returned connections in place, even when filter is
        /// true. For an everyone connection, a null channel makes GetObjectVirtual take the first
        /// key of ChannelOutListReferences.
        /// </summary>
        public BaseDataList GetConnections(bool filter = false)
        {
            BaseDataList connections = this.Connections.GetBaseList();
            foreach (Connection item in connections)
            {

                if (item.TagOut == null)
                {
                    if (item.IsEveryone())
                    {
                        item.TagOut = GetObjectVirtual(null, item);
                    }
                    else
                    {
                        item.TagOut = GetObjectVirtual(item.ChannelOut, item);
                    }
                }

                if (item.TagIn == null)
                {
                    item.TagIn = GetObjectVirtual(item.ChannelIn, item);
                }
            }

            if (!filter)
            {
                return connections;
            }

            BaseDataList result = new BaseDataList();
            foreach (Connection item in connections)
            {
                // With filter set, keeps only connections whose output template and output action
                // the wizard settings allow.
                if (this.Settings.CanUseForConnection(item.TagOut, item.VariableOut.IdAction))
                {
                    result.Add(item, true);
                }
            }
            return result;
        }

        /// <summary>
        /// itemOV must belong to a template. Returns true on the first channel that has either a
        /// normal or an extra connection.
        /// </summary>
        public bool HaveConnection(ObjectVirtual itemOV)
        {
            Template template = GetItem(itemOV);
            Connections connections;

            foreach (Guid channelId in template.IdChannelsReal)
            {
                connections = this.Connections.GetConnectionListByChannelID(channelId);
                if (connections.Count > 0)
                {
                    return true;
                }

                connections = this.Connections.GetConnectionListExtraByChannelID(channelId);
                if (connections.Count > 0)
                {
                    return true;
                }

            }

            return false;
        }

        /// <summary>
        /// Lists only the templates whose data the wizard settings accept.
        /// </summary>
        public BaseDataList GetObjects()
        {
            // Filtrar;
            BaseDataList result = new BaseDataList();

            foreach (Template item in Items)
            {
                if (Global.Instance.WizardSettings.CanUseForTemplate(item.Data))
                {
                    result.Add(item, true);
                }
            }

            return result;
        }

        /// <summary>
        /// Always an empty list; the same goes for the next two members, which return null and
        /// false.
        /// </summary>
        public BaseDataList GetLogicFunctions()
        {
            BaseDataList result = new BaseDataList();
            return result;
        }

        public BaseData GetLogicFunction(Guid id)
        {
            return null;
        }

        public bool ContainsInLogicFunction(LogicFunction logicFunction)
        {
            return false;
        }

        public Dictionary<Guid, List<object>> ReferencesExtra
        {
            get { return m_referencesExtra; }
            set { m_referencesExtra = value; }
        }

        /// <summary>
        /// Created lazily. See the note on m_items about the order this imposes on Fix().
        /// </summary>
        public Templates Items
        {
            get
            {
                if (m_items == null)
                {
                    m_items = new Templates();
                }

                return m_items;
            }
        }

        public Template GetItem(Guid id, bool isVirtual = false)
        {
            return Items.GetItemByChannelID(id, isVirtual);
        }

        public Template GetItem(ObjectVirtual item)
        {
            return Items.GetItemByData(item);
        }

        public Template GetItem(IChannel channel, bool isVirtual = false)
        {
            return GetItem(channel.ID, isVirtual);
        }

        public int GetIndexImage(IChannel channel)
        {
            return Items.GetIndexImage(channel.ID);
        }

        public Module GetModule(object value)
        {
            ObjectVirtual objectVirtual = null;
            if (value is Connection)
            {
                objectVirtual = GetObjectVirtual(value as Connection);
            }
            else if (value is ObjectVirtual)
            {
                objectVirtual = value as ObjectVirtual;
            }
            else
            {
                return null;
            }

            Module moduleDestino = ProjectManager.Instance.GetModuleByObjectVirtual(objectVirtual);
            if (moduleDestino == null)
            {
                return null;
            }

            return moduleDestino;
        }

        /// <summary>
        /// Only multi-object data is checked. The channel's module must have at least as many empty
        /// channels of the same kind as the data has channels. For example, data with 3 channels on
        /// a module with 2 empty inputs gives false. Any other case returns true.
        /// </summary>
        public bool CanAdd(ObjectVirtual data, IChannel channel)
        {
            if (data.MoreObject())
            {
                int count = data.GetChannelList().Count;
                if (channel is PhysicalInput)
                {
                    return CanAdd(channel.Module.Inputs, count);
                }

                if (channel is PhysicalOutput)
                {
                    return CanAdd(channel.Module.Outputs, count);
                }

                if (channel is GeneralOutput)
                {
                    return CanAdd(channel.Module.OutputsGeneral, count);
                }

                if (channel is LogicFunction)
                {
                    return CanAdd(channel.Module.LogicFunctions, count);
                }
            }
            return true;
        }

        /// <summary>
        /// Every element is cast to IChannel, and only those reporting IsEmpty() are counted.
        /// </summary>
        private bool CanAdd(IList collection, int cntObj)
        {
            int count = 0;
            foreach (IChannel item in collection)
            {
                if (item.IsEmpty())
                {
                    count++;
                }
            }
            return count >= cntObj;
        }

        public void Add(IChannel channelR, ObjectVirtual data, Guid channelVID, string extraText = null)
        {
            // A description is written only when the channel is empty and has none, so a user-set
            // description survives. With extraText null, "{0} {1}" leaves a trailing space, which
            // Trim removes.
            if (channelR.IsEmpty() && channelR.IsNullOrEmptyDesc())
            {
                if (data.MoreObject())
                {
                    channelR.Desc = string.Format("{0} {1}", data.GetName(), extraText).Trim();
                }
                else
                {
                    channelR.Desc = data.GetName();
                }
            }

            this.Items.Add(channelR.ID, channelVID, data);

            // After the template is registered, the channel is dropped from the setting manager.
            Global.Instance.SettingManager.Remove(channelR);
        }

        public void Remove(IChannel channel, bool emptyName = true)
        {
            // The description is cleared before the template lookup, so it is cleared even when
            // the channel has no template.
            if (emptyName)
            {
                channel.Desc = string.Empty;
            }

            Template template = GetItem(channel);
            if (template == null)
            {
                return;
            }

            // A multi-object template spans several real channels. Removing it through any one
            // channel removes connections on all of them.
            foreach (Guid channelId in template.IdChannelsReal)
            {
                this.Connections.RemoveAll(channelId);
            }

            Items.Remove(template);

            Global.Instance.SettingManager.Remove(channel);
        }

        public void Remove(Module module)
        {
            // Removes the template entries of all four channel kinds of the module. Unlike the
            // other removals, this one then clears the module from ProjectManager's setting
            // manager.
            foreach (PhysicalInput item in module.Inputs)
            {
                Remove(item, true);
            }
            foreach (PhysicalOutput item in module.Outputs)
            {
                Remove(item, true);
            }
            foreach (GeneralOutput item in module.OutputsGeneral)
            {
                Remove(item, true);
            }
            foreach (LogicFunction item in module.LogicFunctions)
            {
                Remove(item, true);
            }

            ProjectManager.Instance.SettingManager.Remove(module);
        }


        public bool Contains(Guid id)
        {
            return Items.ContainsChannel(id);
        }

        /// <summary>
        /// False when the channel has no template.
        /// </summary>
        public bool MoreObject(IChannel channel)
        {
            Template template = GetItem(channel);
            if (template == null)
            {
                return false;
            }
            return template.Data.MoreObject();
        }

        /// <summary>
        /// Always null; lookups go through the IChannel and Connection overloads.
        /// </summary>
        public ObjectVirtual GetObjectVirtual(Guid channelId)
        {
            return null;
        }

        public ObjectVirtual GetObjectVirtual(IChannel channel, Connection connection = null)
        {
            // For an everyone connection, the channel argument is ignored and replaced by the
            // first key of ChannelOutListReferences.
            if (connection != null && connection.IsEveryone())
            {
                Dictionary<IChannel, List<object>>.KeyCollection.Enumerator enumerator = connection.ChannelOutListReferences.Keys.GetEnumerator();
                enumerator.MoveNext();
                channel = enumerator.Current;
            }

            if (channel == null)
            {
                return null;
            }

            Template template = GetItem(channel);
            if (template == null)
            {
                return null;
            }

            return template.Data;
        }

        /// <summary>
        /// Same lookup as above, but it starts from the connection's own ChannelOut.
        /// </summary>
        public ObjectVirtual GetObjectVirtual(Connection value)
        {
            IChannel channel = value.ChannelOut;
            if (value.IsEveryone())
            {
                Dictionary<IChannel, List<object>>.KeyCollection.Enumerator enumerator = value.ChannelOutListReferences.Keys.GetEnumerator();
                enumerator.MoveNext();
                channel = enumerator.Current;
            }

            if (channel == null)
            {
                return null;
            }

            Template template = GetItem(channel);
            if (template == null)
            {
                return null;
            }

            return template.Data;
        }

        /// <summary>
        /// Uses the first template whose Data == itemOV, collects its channels' names without
        /// duplicates and joins them with "/". For example, channels named A, A and B give "A/B".
        /// Without a match, it falls back to itemOV.ToString().
        /// </summary>
        public string GetNameJoin(IProject project, ObjectVirtual itemOV)
        {
            Lines result = new Lines();
            foreach (Template template in Items)
            {
                if (template.Data == itemOV)
                {
                    List<IChannel> list = project.GetChannelsByID(template.IdChannelsReal);
                    foreach (IChannel item in list)
                    {
                        if (!result.Contains(item.ToString()))
                        {
                            result.Add(item.ToString());
                        }
                    }
                    break;
                }
            }

            if (result.Count > 0)
            {
                return result.GetJoinString("/");
            }
            return itemOV.ToString();
        }

        /// <summary>
        /// Matches on Data.ID rather than by reference, across every template, so the IDs of
        /// several matching templates are concatenated.
        /// </summary>
        public List<Guid> GetChannelIDList(ObjectVirtual data)
        {
            List<Guid> result = new List<Guid>();
            foreach (Template template in Items)
            {
                if (template.Data.ID == data.ID)
                {
                    result.AddRange(template.IdChannelsReal);
                }
            }
            return result;
        }

        public IChannel GetChannel(IChannel channel, bool isVirtual = false)
        {
            Template template = GetItem(channel, isVirtual);
            if (template == null)
            {
                return null;
            }
            return template.GetChannelVirtual(channel.ID);
        }

        /// <summary>
        /// Looks the template up by virtual channel and returns Guid.Empty when there is none.
        /// </summary>
        public Guid GetChannelID(IChannel channel)
        {
            Template template = GetItem(channel, true);
            if (template == null)
            {
                return Guid.Empty;
            }
            return template.GetChannelID(channel.ID);
        }

        /// <summary>
        /// SetConnections uses this to turn a variable link's IdChannel into the ID passed to
        /// project.GetChannelByID. Returns Guid.Empty when itemOV has no template.
        /// </summary>
        public Guid GetChannelID(ObjectVirtual itemOV, Guid idChannelVirtual)
        {
            Template template = GetItem(itemOV);
            if (template == null)
            {
                return Guid.Empty;
            }
            return template.GetChannelID(idChannelVirtual);
        }

        public void Add(Connection item)
        {
            // The owner is set before insertion because AreRecursiveConnection later reads
            // item.Owner.
            item.Owner = this.Connections;
            if (!Contains(item))
            {
                this.Connections.Add(item, false);
            }
            else
            {
                // Relies on MyContains and MyCompareTo agreeing. GetIndex returns -1 when no
                // connection compares equal.
                int index = GetIndex(item);
                this.Connections[index] = item;
            }
            // Runs on both insert and replace, so a re-added connection has its LED transitions
            // realigned to the ramp time.
            Connection_AlingTransition(item);
        }

        public int GetIndex(Connection item)
        {
            for (int i = 0; i < this.Connections.Count; i++)
            {
                if (this.Connections[i].MyCompareTo(item) == 0)
                {
                    return i;
                }
            }

            return -1;
        }

        public bool Contains(Connection item)
        {
            return this.Connections.MyContains(item);
        }

        public BaseDataList GetItems(IChannel item, bool outgoing)
        {
            IChannel channel = item;
            return this.Connections.GetItems(channel, outgoing);
        }

        public VariableLink GetVariableLink(System.Guid IdVariable, System.Guid IdChannel)
        {
            return null;
        }

        /// <summary>
        /// Both objects must have templates. The input list is filtered against the input template.
        /// The output list is filtered using the Info of both templates, so the offered outputs
        /// depend on the input side.
        /// </summary>
        public Connection CreateConnection(ObjectVirtual dataIn, ObjectVirtual dataOut)
        {
            Template templateIn = GetItem(dataIn);
            Template templateOut = GetItem(dataOut);
            BaseDataList collectionIn = templateIn.GetVariableLinkList(false);
            BaseDataList collectionOut = templateOut.GetVariableLinkList(true);

            Global.Instance.WizardSettings.ApplyFilter(ref collectionIn, templateIn);
            Global.Instance.WizardSettings.ApplyFilter(ref collectionOut, templateIn.Data.Info, templateOut.Data.Info);

            // ChannelIn comes from the first input link left after filtering, and is null if none
            // remain.
            Connection result = new Connection()
            {
                ChannelIn = GetChannelIn(collectionIn, templateIn),
                VariableLinkInList = collectionIn,
                VariableLinkOutList = collectionOut,
            };

            return result;
        }

        public BaseDataList GetVariableLinkInList(ObjectVirtual data)
        {
            BaseDataList result = new BaseDataList();
            return result;
        }

        /// <summary>
        /// Only the first entry counts: its channel ID is mapped through the template, then
        /// resolved in the project.
        /// </summary>
        public IChannel GetChannelIn(BaseDataList collection, Template template)
        {
            if (collection.Count == 0)
            {
                return null;
            }

            VariableLink variableLink = collection[0] as VariableLink;
            Guid id = template.GetChannelID(variableLink.GetChannelID());

            return ProjectManager.Instance.GetChannelByID(id);
        }

        public Hashtable GetExtraStimulus(string code)
        {
            return Global.Instance.WizardSettings.Relationships.GetHashtableCodesExtra(code);
        }

        /// <summary>
        /// IO tells which argument is the input: true means data1 is the input and data2 the
        /// output, false swaps them. Identical arguments return false. Each argument must be an
        /// ObjectVirtual or IChannel with a template, since both templates are used unchecked.
        /// </summary>
        public bool CanLink(object data1, object data2, bool IO)
        {
            Template templateIn = null;
            Template templateOut = null;

            if (data1 == data2)
            {
                return false;
            }

            if (IO)
            {
                if (data1 is ObjectVirtual)
                {
                    templateIn = GetItem(data1 as ObjectVirtual);
                }
                else if (data1 is IChannel)
                {
                    templateIn = GetItem(data1 as IChannel);
                }

                if (data2 is ObjectVirtual)
                {
                    templateOut = GetItem(data2 as ObjectVirtual);
                }
                else if (data2 is IChannel)
                {
                    templateOut = GetItem(data2 as IChannel);
                }
            }
            else
            {
                if (data1 is ObjectVirtual)
                {
                    templateOut = GetItem(data1 as ObjectVirtual);
                }
                else if (data1 is IChannel)
                {
                    templateOut = GetItem(data1 as IChannel);
                }

                if (data2 is ObjectVirtual)
                {
                    templateIn = GetItem(data2 as ObjectVirtual);
                }
                else if (data2 is IChannel)
                {
                    templateIn = GetItem(data2 as IChannel);
                }
            }

            BaseDataList collectionOut = templateOut.GetVariableLinkList(true);

            Global.Instance.WizardSettings.ApplyFilter(ref collectionOut, templateIn.Data.Info, templateOut.Data.Info);

            // Linking is allowed when at least one output variable left after filtering is marked
            // Used.
            foreach (VariableLink item in collectionOut)
            {
                if (item.Used)
                {
                    return true;
                }
            }

            return false;
        }

        public bool AreRecursiveConnection(ObjectVirtual itemIn, ObjectVirtual itemOut)
        {
            foreach (Connection item in this.Connections)
            {
                if (AreRecursiveConnection(item, itemIn, itemOut))
                {
                    return true;
                }
            }
            return false;
        }

        public bool AreRecursiveConnection(Connection item, ObjectVirtual objIn, ObjectVirtual objOut)
        {
            // item must already have an Owner (set by Add(Connection)), because the stimulus
            // search and the loop check run over that list.
            BaseDataList listIn = item.VariableLinkInList;
            BaseDataList listOut = item.VariableLinkOutList;

            // Walks one step back: each object feeding objIn is checked for an existing connection
            // from objOut, which would close a loop, ignoring the connection under test.
            List<ObjectVirtual> listStimulus = GetStimulus(item.Owner, objIn);
            foreach (ObjectVirtual itemStimulus in listStimulus)
            {
                if (AreRecursiveConnection(item.Owner, objOut, itemStimulus, item))
                {
                    return true;
                }
            }

            return false;
        }


        // Verifica se o destino ja existe em uma conexão anterior
        public bool AreRecursiveConnection(Connections connections, ObjectVirtual objIn, ObjectVirtual objOut, Connection itemCheck)
        {
            // Tags are compared by ==, and the connection under test is skipped so it cannot match
            // itself.
            foreach (Connection item in connections)
            {
                if (item != itemCheck)
                {
                    if (item.TagIn == objIn)
                    {
                        if (item.TagOut == objOut)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the TagIn of each connection whose TagOut is data, in list order. Duplicates and
        /// null tags are kept.
        /// </summary>
        public List<ObjectVirtual> GetStimulus(Connections connections, ObjectVirtual data)
        {
            List<ObjectVirtual> result = new List<ObjectVirtual>();
            foreach (Connection item in connections)
            {
                BaseDataList listIn = item.VariableLinkInList;
                BaseDataList listOut = item.VariableLinkOutList;

                if (item.TagOut == data)
                {
                    result.Add(item.TagIn);
                }
            }
            return result;
        }

        public bool AreRecursiveConnection(Connection collection, ObjectVirtual objIn, ObjectVirtual objOut, ObjectVirtual objRef)
        {
            return true;
        }

        /// <summary>
        /// Overload that selects references by virtual channel ID and looks the template data up
        /// from the channel.
        /// </summary>
        public List<Object> GetAllReferences(IChannel channel, VariableLink variableLink, Guid channelVID)
        {
            return GetAllReferences(channel, variableLink, channelVID, null, null);
        }

        /// <summary>
        /// Overload for a known ObjectVirtual and virtual channel; Guid.Empty is passed for the
        /// unused ID.
        /// </summary>
        public List<Object> GetAllReferences(IChannel channel, VariableLink variableLink, ObjectVirtual data, IChannel channelV)
        {
            return GetAllReferences(channel, variableLink, Guid.Empty, data, channelV);
        }

        public List<Object> GetAllReferences(IChannel channel, VariableLink variableLink, System.Guid channelVID, ObjectVirtual data, IChannel channelV)
        {
            ManagerGuid managerGuid = new ManagerGuid();

            if (data == null)
            {
                // Resolved from the channel when not given. A channel without a template yields
                // null here.
                data = GetObjectVirtual(channel);
            }

            BaseData reference = variableLink.TagRef;
            // Writes the link's description onto its TagRef itself, not onto a copy, before that
            // object is cloned.
            reference.Desc = variableLink.Desc;
            BaseDataList referenceList = new BaseDataList();

            // A virtual channel object takes priority; the channelVID path is used only when
            // channelV is null.
            if (channelV == null)
            {
                referenceList = data.GetAllReferences(reference, channelVID);
            }
            else
            {
                referenceList = data.GetAllReferences(reference, channelV);
            }

            Dictionary<Guid, List<Guid>> referenceExtraList = data.GetAllReferencesExtra();
            BaseDataList referenceSharedList = data.GetAllReferencesShared();

            // Incoming code items referenced by LED patterns are put first in the list, so they
            // are cloned along with the rest.
            CheckExtraIncoming(data, ref referenceList);

            List<object> result = new List<object>();
            m_referencesExtra = new Dictionary<Guid, List<Object>>();

            // The reference itself is always result[0], followed by clones of every collected
            // item.
            result.Add(reference.Clone());
            foreach (BaseData item in referenceList)
            {
                result.Add(item.Clone());
            }

            //Criar uma lista de referencias extras e substituir o id original pelo id do clone em cada uma delas.
            Template template = GetItem(data);
            foreach (BaseData item in result)
            {
                Guid id1 = item.ID;
                // Each clone gets a fresh ID. managerGuid records old ID to clone so that Replace,
                // run once after the loop, can remap every clone registered here.
                item.ID = System.Guid.NewGuid();

                managerGuid.Add(id1, item);
                item.Parent = null;

                foreach (KeyValuePair<Guid, List<Guid>> item2 in referenceExtraList)
                {
                    // An entry is created for every extra channel, even one that receives no
                    // clone, so the dictionary can hold empty lists. Every key must map through
                    // the template, so data must have one whenever extras exist.
                    Guid channelExtraID = template.GetChannelID(item2.Key);
                    if (!m_referencesExtra.ContainsKey(channelExtraID))
                    {
                        m_referencesExtra.Add(channelExtraID, new List<object>());
                    }

                    int id = item2.Value.IndexOf(id1);
                    if (id != -1)
                    {

                        m_referencesExtra[channelExtraID].Add(item);
                    }
                }
            }

            managerGuid.Replace();

            // Clones claimed by any extra channel are taken out of result. For example, result [R,
            // A, B] with extras {K: [old B]} leaves result [R', A'] and m_referencesExtra
            // {channel(K): [B']}.
            foreach (KeyValuePair<System.Guid, List<object>> item in m_referencesExtra)
            {
                for (int j = 0; j < result.Count; j++)
                {
                    object obj = result[j];
                    if (item.Value.Contains(obj))
                    {
                        result.Remove(obj);
                        j--;
                    }
                }
            }


            return result;
        }

        /// <summary>
        /// For each LED pattern that points to a VariableCodeIncomingData in data, marks that item
        /// Extra on data's own object and collects it. The collected items are inserted at the
        /// front in the order found.
        /// </summary>
        public void CheckExtraIncoming(ObjectVirtual data, ref BaseDataList list)
        {
            BaseDataList logicalConditionList = new BaseDataList();

            foreach (BaseData item in list)
            {
                if (item is LedPattern)
                {
                    LedPattern ledPattern = item as LedPattern;
                    if (ledPattern.VariableCodeFBID != Guid.Empty)
                    {
                        BaseData codeFB = data.GetItemByID(ledPattern.VariableCodeFBID);
                        if (codeFB is VariableCodeIncomingData)
                        {
                            (codeFB as VariableCodeIncomingData).Extra = true;
                            logicalConditionList.Add(codeFB, true);
                        }
                    }
                }
            }
            list.InsertRange(0, logicalConditionList);
        }

        public Dictionary<Guid, List<object>> GetAllReferencesExtra()
        {
            return m_referencesExtra;
        }

        /// <summary>
        /// Returns a copy of the first template's parameters, from the template list or else the
        /// dictionary in dictionary order, or defaults when both are empty.
        /// </summary>
        public SystemParameters GetSystemParamenters()
        {
            foreach (Template template in Items)
            {
                return template.Data.SystemParameters.Clone();
            }
            foreach (KeyValuePair<Link, ObjectVirtual> item in ItemsTemplate)
            {
                ObjectVirtual value = item.Value;
                SystemParameters result = value.SystemParameters.Clone();
                return result;
            }

            return new SystemParameters();
        }

        /// <summary>
        /// Returns a clone, so callers can change the result without touching the template.
        /// </summary>
        public EmbeddedFunction GetEmbeddedFunction(ObjectVirtual template)
        {
            return template.EmbeddedFunction.Clone();
        }

        /// <summary>
        /// Checks equality rather than order: 0 when Items and Connections are both equal,
        /// otherwise -1, including for null or another type.
        /// </summary>
        public int CompareTo(object obj)
        {
            TemplateManager data = obj as TemplateManager;
            if (data == null)
            {
                return -1;
            }

            if (!SharedMethods.AreListsEquals(data.Items, this.Items, true))
            {
                return -1;
            }

            if (!SharedMethods.AreListsEquals(data.Connections, this.Connections, true))
            {
                return -1;
            }

            return 0;
        }

        public void UpdateObjectVirtual(List<IChannel> channelList, Template template, ObjectVirtual oldOV, ObjectVirtual newOV)
        {
            // Removing through the first channel drops the whole old template and its connections,
            // but keeps the channel descriptions. The template argument must therefore be the old
            // template, captured before this call.
            Remove(channelList[0], false);

            ObjectVirtual objectVirtual = newOV.Clone();
            // One clone is shared by every channel. Single-object data is bound through newOV's
            // first channel ID. Multi-object data is bound by mapping each real channel to its
            // virtual channel in the old template.
            if (!objectVirtual.MoreObject())
            {
                Guid newID = newOV.GetChannelList()[0].ID;
                Add(channelList[0], objectVirtual, newID);
            }
            else
            {
                foreach (IChannel item in channelList)
                {
                    IChannel channelV = template.GetChannelVirtual(item.ID);
                    Add(item, objectVirtual, channelV.ID);
                }
            }
        }

        public void SetLogicConditionOperando(IProject project, VariableLink item, LogicFunction.Operando operando)
        {
        }

        public void SetConnections(IProject project, ref Connection connection, VariableLink variableLinkIn, VariableLink variableLinkOut, VariableLink variableLinkInExtra = null, IChannel channelInExtra = null)
        {
            if (variableLinkIn != null)
            {
                connection.VariableIn = variableLinkIn;
            }

            // Needs VariableIn and TagIn to be set. The variable's channel ID is mapped through
            // TagIn's template to a project channel.
            if (connection.ChannelIn == null)
            {
                Guid idV = connection.VariableIn.IdChannel;
                Guid idChV = GetChannelID(connection.TagIn, idV);
                connection.ChannelIn = project.GetChannelByID(idChV);
            }

            // Extras are always overwritten, so omitting them clears any previous extra input.
            connection.ChannelInExtra = channelInExtra;
            connection.VariableInExtra = variableLinkInExtra;

            if (variableLinkOut != null)
            {
                connection.VariableOut = variableLinkOut;
            }

            connection.Clear();

            // For an everyone connection, each channel of TagOut is mapped to a real channel of
            // ModuleOut, and its own reference set is stored per channel. Dictionary.Add requires
            // every mapped channel to be found, distinct, and not already a key.
            if (connection.IsEveryone())
            {
                if (connection.TagOut == null)
                {
                    connection.TagOut = GetObjectVirtual(null, connection);
                }
                else
                {
                    connection.ChannelOut = PhysicalAll.New();
                }

                BaseDataList dataList = connection.TagOut.GetChannelList();
                foreach (IChannel item2 in dataList)
                {
                    ObjectVirtual itemOV = connection.TagOut;
                    Guid channelIDV = GetChannelID(itemOV, item2.ID);
                    IChannel channel = connection.ModuleOut.GetChannelByID(channelIDV);
                    connection.ChannelOutListReferences.Add(channel, new List<object>());
                    connection.ChannelOutListReferences[channel] = GetAllReferences(channel, connection.VariableOut, itemOV, item2);
                }
            }
            else
            {
                if (connection.TagOut == null)
                {
                    connection.TagOut = GetObjectVirtual(connection.ChannelOut, connection);
                }

                // ChannelOut is resolved again from VariableOut's channel ID through TagOut's
                // template, replacing any earlier value.
                Guid id = connection.VariableOut.IdChannel;
                Guid channelID = GetChannelID(connection.TagOut, id);
                connection.ChannelOut = project.GetChannelByID(channelID);
                connection.References = GetAllReferences(connection.ChannelOut, connection.VariableOut, id);
                // Must follow GetAllReferences, because it reads the extra-reference dictionary
                // that call has just rebuilt.
                connection.ChannelOutExtraList = GetAllReferencesExtra();
            }

            Global.Instance.SettingManager.Remove(connection);
        }

        /// <summary>
        /// Runs the alignment on every connection without stopping early, and reports whether any
        /// of them changed.
        /// </summary>
        public bool CheckConnections()
        {
            bool result = false;
            BaseDataList connections = GetConnections(false);

            foreach (Connection item in connections)
            {
                if (Connection_AlingTransition(item))
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Acts only when the input driver is a diverter and the output driver is analog, and uses
        /// the diverter's ramp time. A single connection must return a LedPattern from
        /// GetPatternMasterFollower. An everyone connection aligns each pattern and returns true if
        /// any one changed.
        /// </summary>
        public bool Connection_AlingTransition(Connection item)
        {
            DriverHigh_Input_Diverter div = item.GetDriverHighPortIn() as DriverHigh_Input_Diverter;
            DriverHigh_Output_Analog output = item.GetDriverHighPortOut() as DriverHigh_Output_Analog;
            if (div == null || output == null)
            {
                return false;
            }

            decimal rampTime = div.GetRampTime();
            if (!item.IsEveryone())
            {
                //RampTime Input
                LedPattern pattern = item.GetPatternMasterFollower() as LedPattern;
                if (!pattern.AlingTransition(rampTime))
                {
                    return false;
                }
            }
            else
            {
                bool change = false;
                BaseDataList patternList = item.GetPatternMastersFollower();
                foreach (LedPattern pattern in patternList)
                {
                    if (pattern.AlingTransition(rampTime))
                    {
                        change = true;
                    }
                }

                if (!change)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Always an empty list; GetErrorBuilder below always returns null.
        /// </summary>
        public BaseDataList GetAllStimulus(bool recreate, bool usedLogicFunctionSetting = false, params BaseData[] argsExclude)
        {
            BaseDataList result = new BaseDataList();

            return result;
        }

        public BaseDataList GetErrorBuilder()
        {
            return null;
        }
        #endregion
    }
}
