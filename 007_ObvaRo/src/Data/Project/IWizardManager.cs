/*
 * Declares the wizard manager contract, which works on a project's templates and on the
 * connections between virtual objects and channels. It is bound to one IProject and holds
 * WizardSettings, a Templates collection, a Connections collection and a table of extra references
 * keyed by Guid. Its methods answer questions in both directions: from a channel to its template,
 * virtual object or module, and from a virtual object back to its channel IDs. They also build and
 * check connections, including checks for recursive links, and gather references, stimulus lists
 * and builder errors before a build. ProjectEngine2 uses GetChannelIDList to resolve a virtual
 * object to a module, and compares the wizard manager as part of its own CompareTo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ObvaRo.Data.Base_Class;
using ObvaRo.Base_Class;
using ObvaRo.Data.Project.Wizard;

namespace ObvaRo.Data.Project
{
    public interface IWizardManager : System.IComparable
    {
        IProject Project { get; }
        WizardSettings Settings { get; }
        /// <summary>
        /// Sort state is held as plain objects; SortedEmpty reports whether any sort is set.
        /// </summary>
        object SortedColumn { get; set; }
        object SortedDirection { get; set; }
        bool SortedEmpty();
        Connections Connections { get; set; }
        Templates Items { get; }
        /// <summary>
        /// Keyed by Guid with a list of referencing objects per key; GetAllReferencesExtra returns
        /// a table of the same shape.
        /// </summary>
        Dictionary<Guid, List<object>> ReferencesExtra { get; set; }

        void Fix(IProject prj);
        void Remove(Template item);
        BaseDataList GetConnections(bool filter = false);
        bool HaveConnection(ObjectVirtual itemOV);
        BaseDataList GetObjects();
        BaseDataList GetLogicFunctions();
        ObvaRo.Data.Base_Class.BaseData GetLogicFunction(Guid id);
        /// <summary>
        /// The isVirtual flag on the lookup overloads picks between the real and the virtual side
        /// of a channel or template.
        /// </summary>
        Template GetItem(Guid id, bool isVirtual = false);
        Template GetItem(ObjectVirtual item);
        Template GetItem(ObvaRo.Interface.IChannel channel, bool isVirtual = false);
        int GetIndexImage(ObvaRo.Interface.IChannel channel);
        Module GetModule(object value);
        bool CanAdd(ObjectVirtual data, ObvaRo.Interface.IChannel channel);
        /// <summary>
        /// extraText is optional and defaults to null; the channel ID of the virtual side is passed
        /// in explicitly.
        /// </summary>
        void Add(ObvaRo.Interface.IChannel channelR, ObjectVirtual data, Guid channelVID, string extraText = null);
        void Remove(ObvaRo.Interface.IChannel channel, bool emptyName = true);
        void Remove(Module module);
        bool Contains(Guid id);
        bool MoreObject(ObvaRo.Interface.IChannel channel);
        ObjectVirtual GetObjectVirtual(Guid channelId);
        ObjectVirtual GetObjectVirtual(ObvaRo.Interface.IChannel channel, Connection connection = null);
        ObjectVirtual GetObjectVirtual(Connection value);
        string GetNameJoin(IProject project, ObjectVirtual itemOV);
        List<Guid> GetChannelIDList(ObjectVirtual data);
        ObvaRo.Interface.IChannel GetChannel(ObvaRo.Interface.IChannel channel, bool isVirtual = false);
        Guid GetChannelID(ObvaRo.Interface.IChannel channel);
        Guid GetChannelID(ObjectVirtual itemOV, Guid idChannelVirtual);
        void Add(Connection item);
        int GetIndex(Connection item);
        bool Contains(Connection item);
        BaseDataList GetItems(ObvaRo.Interface.IChannel item, bool outgoing);
        Connection CreateConnection(ObjectVirtual dataIn, ObjectVirtual dataOut);
        BaseDataList GetVariableLinkInList(ObjectVirtual data);
        ObvaRo.Interface.IChannel GetChannelIn(BaseDataList collection, Template template);
        Hashtable GetExtraStimulus(string code);
        bool CanLink(object data1, object data2, bool IO);
        /// <summary>
        /// The overloads check for a recursive link either for a fresh pair of objects or against
        /// an existing connection or collection; itemCheck and objRef give the item being tested.
        /// </summary>
        bool AreRecursiveConnection(ObjectVirtual itemIn, ObjectVirtual itemOut);
        bool AreRecursiveConnection(Connection item, ObjectVirtual objIn, ObjectVirtual objOut);
        bool AreRecursiveConnection(Connections connections, ObjectVirtual objIn, ObjectVirtual objOut, Connection itemCheck);
        List<ObjectVirtual> GetStimulus(Connections connections, ObjectVirtual data);
        bool AreRecursiveConnection(Connection collection, ObjectVirtual objIn, ObjectVirtual objOut, ObjectVirtual objRef);
        List<object> GetAllReferences(ObvaRo.Interface.IChannel channel, ObvaRo.Data.Project.Wizard.VariableLink variableLink, Guid channelVID);
        List<object> GetAllReferences(ObvaRo.Interface.IChannel channel, ObvaRo.Data.Project.Wizard.VariableLink variableLink, ObjectVirtual data, ObvaRo.Interface.IChannel channelV);
        List<object> GetAllReferences(ObvaRo.Interface.IChannel channel, ObvaRo.Data.Project.Wizard.VariableLink variableLink, Guid channelVID, ObjectVirtual data, ObvaRo.Interface.IChannel channelV);
        void CheckExtraIncoming(ObjectVirtual data, ref BaseDataList list);
        Dictionary<Guid, List<object>> GetAllReferencesExtra();
        SystemParameters GetSystemParamenters();
        EmbeddedFunction GetEmbeddedFunction(ObjectVirtual template);
        void UpdateObjectVirtual(List<ObvaRo.Interface.IChannel> channelList, Template template, ObjectVirtual oldOV, ObjectVirtual newOV);
        /// <summary>
        /// The extra variable link and channel are optional, for connections that carry an
        /// additional incoming link.
        /// </summary>
        void SetConnections(IProject project, ref Connection connection, ObvaRo.Data.Project.Wizard.VariableLink variableLinkIn, ObvaRo.Data.Project.Wizard.VariableLink variableLinkOut, ObvaRo.Data.Project.Wizard.VariableLink variableLinkInExtra = null, ObvaRo.Interface.IChannel channelInExtra = null);
        bool CheckConnections();
        bool Connection_AlingTransition(Connection item);
        void Fix();
        void Clear();
        /// <summary>
        /// argsExclude lists items to leave out; recreate and usedLogicFunctionSetting both default
        /// to false.
        /// </summary>
        BaseDataList GetAllStimulus(bool recreate = false, bool usedLogicFunctionSetting = false, params ObvaRo.Data.Base_Class.BaseData[] argsExclude);
        ObvaRo.Data.Project.Wizard.VariableLink GetVariableLink(Guid IdVariable, Guid IdChannel);
        bool CheckBuild();
        BaseDataList GetErrorBuilder();
        bool CheckIsRecursive(LogicFunction logicFunction, LogicFunction.Operando item);
        bool ContainsInLogicFunction(LogicFunction logicFunction);
    }
}
