/*
 * Holds one project module's configuration: an identity table, channel collections (inputs,
 * outputs, general outputs, logic functions), variables, protocol variable lists, patterns,
 * formulas, propositions, expressions, baskets and service variables. RefreshParent points every
 * child collection back at the module; it runs on construction, after Reset, and after
 * deserialization while a project is loading. Several methods turn module data into byte lists:
 * function flags, a compatibility bitmap, a resource map, an alias code and a location block.
 * During compilation GetVariableCodeIncoming creates local copies of bus variables and records
 * them in VariableCodeIncomingID, and ClearCompile deletes them again.
 * DeleteElementNotUsedOrDuplicate prunes unreferenced and duplicate elements and rewrites sub-ID
 * references to the surviving copies.
 */
using ObvaRo.Tools;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Configuration;
using ObvaRo.Interface;
using ObvaRo.Enum;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;

namespace ObvaRo.Data.Project
{
    /// <summary>
    /// Marked serializable, so every field not tagged NonSerialized is persisted. The two
    /// NonSerialized members, the change list and the incoming-ID map, are null after
    /// deserialization, and their getters recreate them empty.
    /// </summary>
    [Serializable]
    public class Module : BaseData, ITemplate
    {
        /// <summary>
        /// SetIdent, LinkIdent and UnLinkIdent replace this table as a whole; Owner, IDOwner and
        /// Desc all read through it.
        /// </summary>
        private IdentTable m_ident = new IdentTable();
        private bool m_show;
        private EmbeddedFunction m_embeddedFunction = new EmbeddedFunction();
        private Commands m_commands = new Commands();
        /// <summary>
        /// These three protocol lists, like m_ServiceVariables, start null and are created by their
        /// getters on first access, so read them through the properties rather than the fields.
        /// </summary>
        private ProtocolOutgoingVar m_ProtocolOutgoingVar;
        private ProtocolIncomingMsgData m_ProtocolIncomingMsgData;
        private ProtocolIncomingMsgNoData m_ProtocolIncomingMsgNoData;
        private PhysicalInputs m_physicalInputs = new PhysicalInputs();
        private PhysicalOutputs m_physicalOutputs = new PhysicalOutputs();
        private GeneralOutputs m_generalOutputs = new GeneralOutputs();
        private LogicFunctions m_LogicFunctions = new LogicFunctions();
        private ServiceVariables m_ServiceVariables;
        private VariableCodeList m_variableCodeList = new VariableCodeList();
        private LedOnOffPatternList m_ledOnOffPatternList = new LedOnOffPatternList();
        private LedPatternList m_ledPatternList = new LedPatternList();
        private Formulas m_formulaList = new Formulas();
        private Propositions m_propositionList = new Propositions();
        private Expressions m_expressionList = new Expressions();
        private Baskets m_basketList = new Baskets();


        /// <summary>
        /// RefreshParent reads every collection through its getter, so the collections that start
        /// null are created here. The OutputsGeneral and LogicFunctions getters also run their
        /// Initialize().
        /// </summary>
        public Module()
        {
            RefreshParent();
        }

        [OnDeserialized()]
        private void SetValuesOnDeserialized(StreamingContext context)
        {
            // When ProjectManager.InLoading is false the method returns early, leaving the
            // children's parent references exactly as deserialized; a caller that needs them must
            // call RefreshParent itself.
            if (!ProjectManager.InLoading)
            {
                return;
            }

            RefreshParent();
        }

        /// <summary>
        /// Aggiorna i rifimenti al parent per gli aggeratti.
        /// </summary>
        public void RefreshParent()
        {
            // Each call hands this module to one child collection's SetParent. Because the calls
            // go through the getters, the lazily created collections exist afterwards, and
            // OutputsGeneral and LogicFunctions are re-initialized as a side effect of being read.
            Commands.SetParent(this);
            Inputs.SetParent(this);
            Outputs.SetParent(this);
            OutputsGeneral.SetParent(this);
            LogicFunctions.SetParent(this);
            Variables.SetParent(this);
            LedOnOffPatterns.SetParent(this);
            LedPatterns.SetParent(this);
            FormulaList.SetParent(this);
            Propositions.SetParent(this);
            Expressions.SetParent(this);
            VariablesOutgoing.SetParent(this);
            VariablesIncomingData.SetParent(this);
            VariablesIncomingNoData.SetParent(this);
            ServiceVariables.SetParent(this);
            BasketList.SetParent(this);
        }

        /// <summary>
        /// A module with an empty code gets a random GUID. Otherwise the GUID is derived from the
        /// ident code, so the same code always gives the same ID.
        /// </summary>
        public override void CreateID()
        {
            if (Ident.Code.IsEmpty())
            {
                ID = Guid.NewGuid();
            }
            else
            {
                string idx = Ident.Code.GetGuid();
                // The GUID string is the constant 7 formatted to eight digits, three zero groups,
                // then the code's GetGuid string left-padded with '0' to 12 characters. For
                // example, GetGuid returning "1A2B" gives 00000007-0000-0000-0000-000000001A2B.
                // new Guid throws FormatException if that last part is not 12 hex digits, for
                // instance when GetGuid returns more than 12 characters.
                ID = new Guid(String.Format("{0:00000000}-{1:0000}-{2:0000}-{3:0000}-{4}", (byte)7,
                                                                                           0,
                                                                                           0,
                                                                                           0,
                                                                                           idx.PadLeft(12, '0')));
            }
        }

        public IdentTable Ident
        {
            get { return m_ident; }
        }

        /// <summary>
        /// Contiene l'Id della scheda madre.
        /// </summary>
        public Guid IDOwner
        {
            get
            {
                return Ident.IDOwner;
            }
            set
            {
                // Setting the owner ID also resizes the channel collections to the owner's limits
                // through SetPhysical. SetPhysical reads Owner from the ident, so the owner must
                // resolve to a non-null object here.
                Ident.IDOwner = value;
                SetPhysical();
            }
        }

        /// <summary>
        /// Adopts an existing ident table: it re-parents the table to this module, turns off the
        /// random code and resizes the channel collections for the new owner. LinkIdent does the
        /// same without the resize.
        /// </summary>
        public void SetIdent(IdentTable ident)
        {
            m_ident = ident;
            m_ident.Parent = this;
            m_ident.Code.RandomCode = false;
            SetPhysical();
        }

        /// <summary>
        /// Like SetIdent, but the channel collections keep their current sizes; Copy_Ident takes
        /// this path.
        /// </summary>
        public void LinkIdent(IdentTable ident)
        {
            m_ident = ident;
            m_ident.Parent = this;
            m_ident.Code.RandomCode = false;
        }

        /// <summary>
        /// Detaches the current ident table and gives the module a fresh one. The new table has a
        /// random code of the same board type and the same owner ID.
        /// </summary>
        public void UnLinkIdent()
        {
            // The owner ID and type must be read before the old table is dropped, and Ident.Owner
            // must be non-null at this point.
            Guid owner = Ident.IDOwner;
            Enum.eBoard type = Ident.Owner.Type;

            // Clearing Parent on the old table removes its back-reference to this module.
            m_ident.Parent = null;
            m_ident = new IdentTable();

            m_ident.Code.Type = type;

            m_ident.Code.RandomCode = true;
            m_ident.Parent = this;
            // The owner ID is assigned on the ident directly rather than through the IDOwner
            // property, so SetPhysical does not run and the channel collections keep their size.
            m_ident.IDOwner = owner;
        }

        /// <summary>
        /// Falls back through three sources in order: the explicit description, the owner's text
        /// when the code is empty, and the ident's text when a code is set.
        /// </summary>
        public override string Desc
        {
            get
            {
                // A null base description is not equal to string.Empty, so it is returned as is;
                // only an exactly empty string falls through to the other sources.
                if (base.Desc != string.Empty)
                {
                    return base.Desc;
                }
                else if (Owner != null && Ident.Code.IsEmpty())
                {
                    return Owner.GetText(false);
                }
                else if (!Ident.Code.IsEmpty())
                {
                    return Ident.GetText(false);
                }

                // Reached only when there is no owner and the code is empty; it returns the empty
                // base description.
                return base.Desc;
            }
            set
            {
                base.Desc = value;
            }
        }

        public bool Show
        {
            get { return m_show; }
            set { m_show = value; }
        }

        /// <summary>
        /// Sizes inputs, outputs and general outputs to the owner's maxima, and logic functions to
        /// the wizard setting's maximum. Owner must not be null.
        /// </summary>
        private void SetPhysical()
        {
            Inputs.Initialize(Owner.Input.Max);
            Outputs.Initialize(Owner.Output.Max);
            OutputsGeneral.Initialize(Owner.OutputGeneral.Max);
            LogicFunctions.Initialize(Global.Instance.WizardSettings.LogicFunctionSetting.Max);
        }

        /// <summary>
        /// 1:funzioni con compressione programmabile.
        /// </summary>
        public EmbeddedFunction EmbeddedFunction
        {
            get { return m_embeddedFunction; }
            set { m_embeddedFunction = value; }
        }

        public Commands Commands
        {
            get { return m_commands; }
            set { m_commands = value; }
        }

        public PhysicalInputs Inputs
        {
            get { return m_physicalInputs; }
            set { m_physicalInputs = value; }
        }

        public PhysicalOutputs Outputs
        {
            get { return m_physicalOutputs; }
            set { m_physicalOutputs = value; }
        }

        public GeneralOutputs OutputsGeneral
        {
            get
            {
                if (m_generalOutputs == null)
                {
                    m_generalOutputs = new GeneralOutputs();
                }

                // Initialize() runs on every read, including each read inside loops and in
                // RefreshParent, so its work repeats on each access. This is the parameterless
                // overload, unlike the sized Initialize(max) called from SetPhysical.
                m_generalOutputs.Initialize();

                return m_generalOutputs;
            }
            set { m_generalOutputs = value; }
        }

        public LogicFunctions LogicFunctions
        {
            get
            {
                if (m_LogicFunctions == null)
                {
                    m_LogicFunctions = new LogicFunctions();
                }

                // Runs the same per-read Initialize() as OutputsGeneral.
                m_LogicFunctions.Initialize();

                return m_LogicFunctions;
            }
            set { m_LogicFunctions = value; }
        }

        //PROTOCOL
        /// <summary>
        /// Condizioni di uscita.
        /// </summary>
        public VariableCodeList Variables
        {
            get { return m_variableCodeList; }
            set { m_variableCodeList = value; }
        }

        public LedOnOffPatternList LedOnOffPatterns
        {
            get { return m_ledOnOffPatternList; }
            set { m_ledOnOffPatternList = value; }
        }

        public LedPatternList LedPatterns
        {
            get { return m_ledPatternList; }
            set { m_ledPatternList = value; }
        }

        public Formulas FormulaList
        {
            get { return m_formulaList; }
            set { m_formulaList = value; }
        }

        public Propositions Propositions
        {
            get { return m_propositionList; }
            set { m_propositionList = value; }
        }

        public Expressions Expressions
        {
            get { return m_expressionList; }
            set { m_expressionList = value; }
        }

        /// <summary>
        /// Builds a new list on each read, with propositions first and expressions after. Adding to
        /// or removing from the returned list does not change the module's own collections.
        /// </summary>
        public MyBaseDataList<Condition> Conditions
        {
            get
            {
                MyBaseDataList<Condition> list = new MyBaseDataList<Condition>();
                list.AddRange(Propositions.GetList());
                list.AddRange(Expressions.GetList());
                return list;
            }
        }

        /// <summary>
        /// Resolved through the ident table. Desc checks it for null, while SetPhysical,
        /// GetBoardCompatibility and UnLinkIdent use it directly.
        /// </summary>
        public ObvaRo.Data.Configuration.Module Owner
        {
            get { return Ident.Owner; }
        }

        public ProtocolOutgoingVar VariablesOutgoing
        {
            get
            {
                if (m_ProtocolOutgoingVar == null)
                {
                    m_ProtocolOutgoingVar = new ProtocolOutgoingVar();
                }
                return m_ProtocolOutgoingVar;
            }
            set { m_ProtocolOutgoingVar = value; }
        }

        /// <summary>
        /// Variabili incoming scheda esterna.
        /// </summary>
        public ProtocolIncomingMsgData VariablesIncomingData
        {
            get
            {
                if (m_ProtocolIncomingMsgData == null)
                {
                    m_ProtocolIncomingMsgData = new ProtocolIncomingMsgData();
                }
                return m_ProtocolIncomingMsgData;
            }
            set { m_ProtocolIncomingMsgData = value; }
        }

        /// <summary>
        /// Variabili incoming scheda esterna.
        /// </summary>
        public ProtocolIncomingMsgNoData VariablesIncomingNoData
        {
            get
            {
                if (m_ProtocolIncomingMsgNoData == null)
                {
                    m_ProtocolIncomingMsgNoData = new ProtocolIncomingMsgNoData();
                }
                return m_ProtocolIncomingMsgNoData;
            }
            set { m_ProtocolIncomingMsgNoData = value; }
        }

        public ServiceVariables ServiceVariables
        {
            get
            {
                if (m_ServiceVariables == null)
                {
                    m_ServiceVariables = new ServiceVariables();
                }

                return m_ServiceVariables;
            }
            set
            {
                m_ServiceVariables = value;
            }
        }

        public Baskets BasketList
        {
            get
            {
                if (m_basketList == null)
                {
                    m_basketList = new Baskets();
                }

                return m_basketList;
            }
            set
            {
                m_basketList = value;
            }
        }

        /// <summary>
        /// Acts as an equality test rather than an ordering. It returns 0 only when the base
        /// comparison and every compared part match, otherwise -1, and never a positive value.
        /// </summary>
        protected override int OnCompareTo(object obj)
        {
            if (base.OnCompareTo(obj) != 0)
            {
                return -1;
            }

            Module module = obj as Module;
            // ProtocolCodeHighUnique is the value cached by the last GetProtocolCodeHigh call
            // (default 0). The four protocol and variable lists are compared with AreListsEquals;
            // every other part uses its own CompareTo.
            if (module.Ident.CompareTo(Ident) == 0 &&
                module.ProtocolCodeHighUnique == ProtocolCodeHighUnique &&
                SharedMethods.AreListsEquals(VariablesOutgoing, module.VariablesOutgoing, true) &&
                SharedMethods.AreListsEquals(VariablesIncomingData, module.VariablesIncomingData, true) &&
                SharedMethods.AreListsEquals(VariablesIncomingNoData, module.VariablesIncomingNoData, true) &&
                SharedMethods.AreListsEquals(Variables, module.Variables, true) &&
                module.ServiceVariables.CompareTo(ServiceVariables) == 0 &&
                module.Propositions.CompareTo(Propositions) == 0 &&
                module.Expressions.CompareTo(Expressions) == 0 &&
                module.FormulaList.CompareTo(FormulaList) == 0 &&
                module.LedOnOffPatterns.CompareTo(LedOnOffPatterns) == 0 &&
                module.LedPatterns.CompareTo(LedPatterns) == 0 &&
                module.EmbeddedFunction.CompareTo(EmbeddedFunction) == 0 &&
                module.Commands.CompareTo(Commands) == 0 &&
                module.Inputs.CompareTo(Inputs) == 0 &&
                module.Outputs.CompareTo(Outputs) == 0 &&
                module.OutputsGeneral.CompareTo(OutputsGeneral) == 0 &&
                module.LogicFunctions.CompareTo(LogicFunctions) == 0 &&
                module.BasketList.CompareTo(BasketList) == 0)
            {
                return 0;
            }

            return -1;
        }

        /// <summary>
        /// Returns true at the first non-empty channel, checking inputs, then outputs, then general
        /// outputs, then logic functions unless checkLogicFunction is false. Returns false when
        /// every checked channel is empty or there are none. Variables, patterns and other lists
        /// are not looked at.
        /// </summary>
        public bool IsConfigured(bool checkLogicFunction = true)
        {
            //'Controlla se e' configurata

            foreach (PhysicalInput input in Inputs)
            {
                if (!input.IsEmpty())
                {
                    return true;
                }
            }

            foreach (PhysicalOutput output in Outputs)
            {
                if (!output.IsEmpty())
                {
                    return true;
                }
            }

            foreach (GeneralOutput output in OutputsGeneral)
            {
                if (!output.IsEmpty())
                {
                    return true;
                }
            }

            if (checkLogicFunction)
            {
                foreach (LogicFunction output in LogicFunctions)
                {
                    if (!output.IsEmpty())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Wraps EmbeddedFunction.ToByteArray in a new list so the caller can append to it.
        /// </summary>
        public List<byte> GetEmbenddedFunction()
        {
            List<byte> lst = new List<byte>(EmbeddedFunction.ToByteArray());
            return lst;
        }

        public List<byte> GetBoardCompatibility()
        {
            List<byte> lst = new List<byte>();

            // The owner's type index chooses which bit is set in b. b's bytes from ByteArray.Get
            // are appended, followed by six zero bytes.
            ushort b = 0;
            ByteArray.SetBit(ref b, Owner.GetIndexType(), true);
            lst.AddRange(ByteArray.Get(b));

            lst.AddRange(new byte[6]);

            return lst;
        }

        /// <summary>
        /// Only the variable list's byte form goes into the resource map.
        /// </summary>
        public List<byte> GetMapResourcesUsed()
        {
            List<byte> lst = new List<byte>();
            lst.AddRange(Variables.ToByteArray());
            return lst;
        }

        public List<byte> GetAliasIDBoard()
        {
            // A detected ident contributes its actual code bytes; otherwise ToArrayEmpty supplies
            // the code's empty-form bytes.
            if (Ident.WasDetected())
            {
                return new List<byte>(Ident.Code.ToArray());
            }

            return new List<byte>(Ident.Code.ToArrayEmpty());
        }

        /// <summary>
        /// Builds a location block: a 16-bit header, then one position byte for each level, then
        /// each tree entry's description as a null-terminated ASCII string. The position bytes are
        /// the place in the project, the plan in the place, the room in the plan and the module in
        /// the room.
        /// </summary>
        public List<Byte> GetBoardLocation()
        {
            Module module = this;
            IProject prjm = ProjectManager.Instance;
            // GetModuleParentTree must return at least three entries, in the order Place, Plan,
            // Room. A missing or differently typed entry leaves a null below, and the ID lookups
            // then throw.
            List<object> data = prjm.GetModuleParentTree(module);

            Place place = data[0] as Place;
            Plan room = data[1] as Plan;
            Room area = data[2] as Room;
            // numTopology is the number of tree entries, and size starts at that count before each
            // description's byte length is added to it.
            byte numTopology = (byte)data.Count;
            ushort size = numTopology;
            List<byte> lst = new List<byte>();
            // Each position is cast to byte, so positions above 255 wrap around.
            lst.Add((byte)prjm.Places.GetElementPositionByID(place.ID));
            lst.Add((byte)place.Items.GetElementPositionByID(room.ID));
            lst.Add((byte)room.Items.GetElementPositionByID(area.ID));
            lst.Add((byte)area.Items.GetElementPositionByID(module.ID));

            foreach (BaseData item in data)
            {
                // ASCIIEncoding replaces any non-ASCII character with '?', and the appended '\0'
                // ends each string.
                byte[] strb = ASCIIEncoding.ASCII.GetBytes(item.Desc + '\0');
                size += (ushort)strb.Length;
                lst.AddRange(strb);
            }

            // Count and size are packed into one 16-bit word with ByteArray.SetBits, using the
            // arguments (15, 4) and (11, 12), and the word is inserted in front of everything
            // else. For example, three entries described "A", "BB" and "C" give size 3 + 2 + 3 + 2
            // = 10.
            ushort data1 = 0;
            ByteArray.SetBits(ref data1, 15, 4, numTopology);
            ByteArray.SetBits(ref data1, 11, 12, size);
            lst.InsertRange(0, ByteArray.Get(data1));

            return lst;
        }

        public string GetSplitID()
        {
            // Returns the GUID's first dash-separated group of eight hex characters; for a
            // code-derived ID from CreateID that is "00000007".
            string[] ss = ID.ToString().Split('-');
            return ss[0];
        }

        /// <summary>
        /// Written only by GetProtocolCodeHigh and read by OnCompareTo; it is serialized with the
        /// module.
        /// </summary>
        private ushort m_protocolCodeHighUnique;
        public ushort ProtocolCodeHighUnique
        {
            get { return m_protocolCodeHighUnique; }
        }

        public ushort GetProtocolCodeHigh()
        {
            // Asks the project manager for the value and caches it, so ProtocolCodeHighUnique
            // reflects only the most recent call.
            m_protocolCodeHighUnique = ProjectManager.Instance.GetProtocolCodeHigh(this);
            return m_protocolCodeHighUnique;
        }

        /// <summary>
        /// Empties the module's content while keeping its identity. Channels are cleared but keep
        /// their descriptions, the lists are emptied, the compile map is dropped and parent links
        /// are re-applied at the end. LogicFunctions, EmbeddedFunction and Ident are left
        /// untouched.
        /// </summary>
        public void Reset()
        {
            ResetSettingsMap();

            Clear(Inputs);
            Clear(Outputs);
            Clear(OutputsGeneral);

            Variables.Clear();
            VariablesIncomingData.Clear();
            VariablesIncomingNoData.Clear();
            VariablesOutgoing.Clear();
            BasketList.Clear();

            Commands.Clear();
            Expressions.Clear();
            FormulaList.Clear();
            LedOnOffPatterns.Clear();
            LedPatterns.Clear();
            Propositions.Clear();
            ServiceVariables.Clear();

            RefreshParent();
        }

        /// <summary>
        /// Every element must be an IChannel, otherwise the foreach cast throws
        /// InvalidCastException. The description is saved and written back so it survives whatever
        /// channel.Clear resets.
        /// </summary>
        private void Clear(IList collection)
        {
            string desc;
            foreach (IChannel channel in collection)
            {
                desc = channel.Desc;
                channel.Clear();
                channel.Desc = desc;
            }
        }

        /// <summary>
        /// Drops the map from bus variables to their local copies without deleting the copies;
        /// ClearCompile deletes them before calling this.
        /// </summary>
        public void ResetSettingsMap()
        {
            VariableCodeIncomingID.Clear();
        }

        /// <summary>
        /// Not serialized, so the recorded changes exist only while the module is in memory.
        /// </summary>
        [NonSerialized]
        private ChangeInfoList m_changeInfoList;
        /// <summary>
        /// Indica l'elenco delle variazioni effettuate.
        /// </summary>
        public ChangeInfoList ChangeInfoList
        {
            get
            {
                if (m_changeInfoList == null)
                {
                    m_changeInfoList = new ChangeInfoList();
                }

                return m_changeInfoList;
            }
        }

        /// <summary>
        /// Records firmware and setting version differences between the current ident and the
        /// incoming one, then links the incoming one. The link does not resize the channel
        /// collections.
        /// </summary>
        public void Copy_Ident(IdentTable ident)
        {
            if (Ident.FwVersion.CompareTo(ident.FwVersion) != 0)
            {
                ChangeInfoList.Add(eChangeInfoType.FWVersion, Ident.FwVersion, ident.FwVersion);
            }

            if (Ident.SettingVersion.CompareTo(ident.SettingVersion) != 0)
            {
                ChangeInfoList.Add(eChangeInfoType.SetupFileVersion, Ident.SettingVersion, ident.SettingVersion);
            }

            LinkIdent(ident);
        }

        /// <summary>
        /// A module can be pasted only onto a module with a different ID whose ident code has the
        /// same board type. A null module returns false.
        /// </summary>
        public bool CanPaste(Module module)
        {
            if (module == null)
            {
                return false;
            }

            if (ID == module.ID)
            {
                return false;
            }

            return (Ident.Code.Type == module.Ident.Code.Type);
        }

        /// <summary>
        /// Maps a bus variable ID to the ID of the local VariableCode copy created for it during
        /// compilation. It is not serialized, and ResetSettingsMap empties it.
        /// </summary>
        [NonSerialized]
        public Dictionary<Guid, Guid> m_variableCodeIncomingID;
        public Dictionary<Guid, Guid> VariableCodeIncomingID
        {
            get
            {
                if (m_variableCodeIncomingID == null)
                {
                    m_variableCodeIncomingID = new Dictionary<Guid, Guid>();
                }

                return m_variableCodeIncomingID;
            }
        }

        /// <summary>
        /// Resolves a variable ID in this order: the module's own variables, its incoming data
        /// entries (returning their internal variable code), then the project-wide bus list.
        /// Returns null if none matches.
        /// </summary>
        public VariableCode GetVariableCodeIncoming(Guid variableId)
        {
            if (Variables.Contains(variableId))
            {
                return Variables.GetElementByID(variableId);
            }

            if (VariablesIncomingData.Contains(variableId))
            {
                return VariablesIncomingData.GetElementByID(variableId).VariableCodeInternal;
            }

            VariableCodeOnBus vs = ProjectManager.Instance.VariableCodeOnBusList.GetElementByID(variableId);
            if (vs == null)
            {
                return null;
            }

            // During compilation a bus variable is mapped to a variable held by this module, and
            // one is created if needed. Outside compilation the bus variable's own code is
            // returned.
            if (ProjectManager.InCompilation)
            {
                // If the bus variable already refers to one of this module's variables, that
                // variable is used without copying.
                if (Variables.Contains(vs.Variable.VariableCodeID))
                {
                    return Variables.GetElementByID(vs.Variable.VariableCodeID);
                }
                else if (VariableCodeIncomingID.ContainsKey(variableId))
                {
                    // A copy made by an earlier call for the same bus ID is reused, so each bus
                    // variable gets at most one copy until the map is reset.
                    return Variables.GetElementByID(VariableCodeIncomingID[variableId]);
                }
                else
                {
                    // The copy takes only Data and a description with a '*' prefix, so "Temp"
                    // becomes "*Temp". Its ID is recorded in the map so ClearCompile can delete it
                    // later.
                    VariableCode vs1 = new VariableCode();
                    vs1.Data = vs.Variable.VariableCode.Data;
                    vs1.Desc = string.Format("*{0}", vs.Variable.VariableCode.Desc);
                    Variables.AddElement(vs1, false);

                    // The list is re-sorted with VariableCode.DelegateSort after each insertion.
                    Variables.Sort(VariableCode.DelegateSort);

                    VariableCodeIncomingID.Add(variableId, vs1.ID);

                    Variables.GetElementByID(vs1.ID);
                    return vs1;
                }
            }
            else
            {
                if (vs != null)
                {
                    return vs.Variable.VariableCode;
                }
            }

            return null;
        }

        /// <summary>
        /// Cancella dati creati durante la compilazione.
        /// </summary>
        public void ClearCompile()
        {
            // The deletions must come before ResetSettingsMap, which empties the map that holds
            // the copies' IDs.
            Variables.ClearVariableUsed();
            //remove variabili incomings
            foreach (var item in VariableCodeIncomingID)
            {
                Variables.DeleteElement(item.Value);
            }

            ResetSettingsMap();
        }

        /// <summary>
        /// Searches inputs, outputs, general outputs, then logic functions, and returns the first
        /// channel with the ID, or null.
        /// </summary>
        public IChannel GetChannelByID(Guid id)
        {
            foreach (PhysicalInput inc in Inputs)
            {
                if (inc.ID == id)
                {
                    return inc;
                }
            }

            foreach (PhysicalOutput inc in Outputs)
            {
                if (inc.ID == id)
                {
                    return inc;
                }
            }

            foreach (GeneralOutput inc in OutputsGeneral)
            {
                if (inc.ID == id)
                {
                    return inc;
                }
            }

            foreach (LogicFunction inc in LogicFunctions)
            {
                if (inc.ID == id)
                {
                    return inc;
                }
            }

            return null;
        }

        /// <summary>
        /// Collects IDs in the same order that GetChannelByID searches.
        /// </summary>
        public List<Guid> GetChannelIDList()
        {
            List<Guid> lst = new List<Guid>();

            foreach (PhysicalInput inc in Inputs)
            {
                lst.Add(inc.ID);
            }

            foreach (PhysicalOutput inc in Outputs)
            {
                lst.Add(inc.ID);
            }

            foreach (GeneralOutput inc in OutputsGeneral)
            {
                lst.Add(inc.ID);
            }

            foreach (LogicFunction inc in LogicFunctions)
            {
                lst.Add(inc.ID);
            }

            return lst;
        }

        /// <summary>
        /// Returns the widest MeasureString width of any channel's ToString across the four
        /// collections, truncated to int. Returns 0 when all four are empty.
        /// </summary>
        public int GetWidthChannelIO(Graphics g, Font font)
        {
            int maxL = 0;
            maxL = GetMaxWidth(g, font, maxL, Inputs);
            maxL = GetMaxWidth(g, font, maxL, Outputs);
            maxL = GetMaxWidth(g, font, maxL, OutputsGeneral);
            maxL = GetMaxWidth(g, font, maxL, LogicFunctions);
            return maxL;
        }

        /// <summary>
        /// Returns the larger of the incoming width and each item's measured width, so the calls
        /// can be chained.
        /// </summary>
        private int GetMaxWidth(Graphics g, Font font, int width, IList collection)
        {
            foreach (object item in collection)
            {
                SizeF size = g.MeasureString(item.ToString(), font);
                if (size.Width > width)
                {
                    width = (int)size.Width;
                }
            }

            return width;
        }

        /// <summary>
        /// Resets listRef to value followed by everything GetRecursiveReferences collects from
        /// value.
        /// </summary>
        public void GetAllReferencesN(ref BaseDataList listRef, BaseData value)
        {
            listRef.Clear();
            listRef.Add(value);

            listRef.AddRange(GetRecursiveReferences(value));

        }

        /// <summary>
        /// Gathers value, whatever GetItemsContainsID reports for value and for each item reached
        /// through value's sub-IDs, and those sub-ID items themselves. It then recurses into each
        /// newly reported item, sharing one list throughout.
        /// </summary>
        private BaseDataList GetRecursiveReferences(BaseData value, BaseDataList list = null)
        {
            if (list == null)
            {
                list = new BaseDataList();
            }

            if (!list.Contains(value.ID))
            {
                list.Add(value);
            }

            BaseDataList items = new BaseDataList();
            GetItemsContainsID(ref items, value.ID);

            List<Guid> subIDs = value.GetListSubID();

            BaseData item;
            foreach (Guid id in subIDs)
            {
                item = GetItemByID(id);
                if (item != null && !list.Contains(item.ID))
                {
                    list.Add(item);
                    GetItemsContainsID(ref items, item.ID);
                }
            }

            // Only items not already in the list are recursed into, which stops the walk on
            // cycles.
            BaseDataList toUpdate = new BaseDataList();
            foreach (BaseData item1 in items)
            {
                if (!list.Contains(item1.ID))
                {
                    list.Add(item1);
                    toUpdate.Add(item1);
                }
            }

            foreach (BaseData item1 in toUpdate)
            {
                //ricorso
                list.AddRange(GetRecursiveReferences(item1, list));
            }

            return list;
        }

        /// <summary>
        /// Rebuilds listRef for value. It holds value itself, everything reachable from value's
        /// sub-IDs, items reachable from the sub-IDs of whatever GetItemsContainsID reports for
        /// value, and the items referenced by each outgoing variable, though not the variables
        /// themselves.
        /// </summary>
        public void GetAllReferences(ref BaseDataList listRef, BaseData value)
        {
            BaseDataList items = new BaseDataList();
            BaseDataList updatedItem = new BaseDataList();

            listRef.Clear();
            listRef.Add(value);

            List<Guid> items1 = value.GetListSubID();
            BaseData item;
            foreach (var id in items1)
            {
                item = GetItemByID(id);
                if (item != null && !listRef.Contains(item.ID))
                {
                    // Whatever GetItemsContainsID reports for the item is added to listRef before
                    // the item and its depth-first sub-references.
                    GetItemsContainsID(ref listRef, item.ID);
                    listRef.Add(item);
                    listRef.AddRange(getAllReferences(ref listRef, item));
                }
            }

            //aggiunge tutti i parenti
            //primo livello
            items.Clear();
            updatedItem.Clear();
            // This covers the first level of relatives. For each item reported for value's ID, the
            // items it references and their sub-references are gathered in items, then merged into
            // listRef without duplicates.
            GetItemsContainsID(ref updatedItem, value.ID);
            foreach (BaseData item1 in updatedItem)
            {
                items1 = item1.GetListSubID();
                BaseData item2;
                foreach (var id in items1)
                {
                    item2 = GetItemByID(id);
                    if (item2 != null && !listRef.Contains(item2.ID))
                    {
                        GetItemsContainsID(ref items, item2.ID);
                        items.Add(item2);
                        items.AddRange(getAllReferences(ref items, item2));
                    }
                }
            }

            foreach (var item1 in items)
            {
                if (!listRef.Contains(item1.ID))
                {
                    listRef.Add(item1);
                }
            }

            // items also serves as the visited set here, so an outgoing variable already collected
            // above is not walked again.
            foreach (VariableCodeOutgoing data in VariablesOutgoing)
            {
                if (!items.Contains(data))
                {
                    items.Add(data);
                    // The private overload adds what data references, but not data itself.
                    GetAllReferences(data, ref listRef);
                }
            }
        }

        /// <summary>
        /// Adds to listRef each resolvable sub-ID item not yet present, together with its
        /// GetItemsContainsID results and depth-first references, and returns listRef itself.
        /// </summary>
        private BaseDataList GetAllReferences(BaseData value, ref BaseDataList listRef)
        {
            List<Guid> items = value.GetListSubID();
            BaseData item;
            foreach (var id in items)
            {
                item = GetItemByID(id);
                if (item != null && !listRef.Contains(item.ID))
                {
                    GetItemsContainsID(ref listRef, item.ID);
                    listRef.Add(item);
                    listRef.AddRange(getAllReferences(ref listRef, item));
                }
            }

            return listRef;
        }

        /// <summary>
        /// Walks sub-IDs depth-first into a new list. Items already in listRef or in this list are
        /// skipped, so circular references end the walk.
        /// </summary>
        private BaseDataList getAllReferences(ref BaseDataList listRef, BaseData item)
        {
            BaseDataList q = new BaseDataList();

            collectReferences(listRef, item, q);

            return q;
        }

        /// <summary>
        /// A pre-order, depth-first walk: each item is added to q before its own sub-IDs are
        /// followed. Every caller puts the starting item into listRef first, so a reference back to
        /// it is not collected again; for example, A→B→A yields just B.
        /// </summary>
        private void collectReferences(BaseDataList listRef, BaseData item, BaseDataList q)
        {
            List<Guid> items = item.GetListSubID();
            BaseData item1;
            foreach (var id in items)
            {
                item1 = GetItemByID(id);
                if (item1 != null && !listRef.Contains(item1.ID) && !q.Contains(item1.ID))
                {
                    q.Add(item1);
                    collectReferences(listRef, item1, q);
                }
            }
        }

        /// <summary>
        /// Runs the cleanup in a fixed order. It first removes duplicates among outgoing variables,
        /// then unreferenced commands, variables, propositions and expressions, then duplicates in
        /// the remaining lists with references rewritten. After that it handles each output's
        /// pattern list, and last it removes protocol entries whose VariableCode is null.
        /// </summary>
        public void DeleteElementNotUsedOrDuplicate()
        {
            DeleteReplaceElementDuplicate(VariablesOutgoing, true);

            //toglie gli elementi non usati aggganciati.
            DeleteElementNotUsed(Commands);
            DeleteElementNotUsed(Variables);
            Variables.AlignOrder();
            DeleteElementNotUsed(Propositions);
            // Expressions pass searchIn true, so an expression referenced only by another
            // expression still counts as used; the other lists ignore references from their own
            // members.
            DeleteElementNotUsed(Expressions, true);

            //sistema gli elementi ripetuti.
            DeleteReplaceElementDuplicate(Propositions, true);
            DeleteReplaceElementDuplicate(Expressions, true);
            DeleteReplaceElementDuplicate(FormulaList, true);
            DeleteReplaceElementDuplicate(LedPatterns, true);
            DeleteReplaceElementDuplicate(LedOnOffPatterns, true);
            DeleteReplaceElementDuplicate(ServiceVariables.TemporalConditionList, true);
            DeleteReplaceElementDuplicate(ServiceVariables.EstimationMotionList, true);

            // Temporal conditions whose IndexCondition is -1 are dropped. The i-- keeps the index
            // on the element that moves into the removed slot.
            for (int i = 0; i < ServiceVariables.TemporalConditionList.Count; i++)
            {
                TemporalCondition item = ServiceVariables.TemporalConditionList[i];
                if (item.IndexCondition == -1)
                {
                    ServiceVariables.TemporalConditionList.Remove(item);
                    i--;
                }
            }

            BaseDataList lst;
            // For each non-empty output, the pattern list is deduplicated and references across
            // the module are rewritten. The output's DataDriverHigh patterns are then replaced
            // with the surviving list.
            foreach (PhysicalOutput item in Outputs)
            {
                if (!item.IsEmpty())
                {
                    lst = item.GetPatternList();
                    DeleteReplaceElementDuplicate(lst);
                    item.DataDriverHigh.ClearPatternList();
                    item.DataDriverHigh.AddRangePattern(lst);
                }
            }

            BaseDataList lst1;
            foreach (GeneralOutput item in OutputsGeneral)
            {
                if (!item.IsEmpty())
                {
                    // Any exception from a general output's pattern handling is swallowed, and the
                    // loop moves on to the next output.
                    try
                    {
                        lst1 = item.GetPatternList();
                        DeleteReplaceElementDuplicate(lst1);

                        item.DataDriverHigh.ClearPatternList();
                        item.DataDriverHigh.AddRangePattern(lst1);
                    }
                    catch
                    { }
                }
            }

            //remove se variable code e' null anche lei.
            for (int i = 0; i < VariablesOutgoing.Count; i++)
            {
                // Outgoing and incoming-data entries whose VariableCode is null are removed, with
                // the same i-- step after each removal.
                VariableCodeOutgoing item = VariablesOutgoing[i];
                if (item.VariableCode == null)
                {
                    VariablesOutgoing.Remove(item);
                    i--;
                }
            }

            for (int i = 0; i < VariablesIncomingData.Count; i++)
            {
                VariableCodeIncomingData item = VariablesIncomingData[i];
                if (item.VariableCode == null)
                {
                    VariablesIncomingData.Remove(item);
                    i--;
                }
            }
        }

        /// <summary>
        /// Works in two phases. First it builds a map from each duplicate's ID to the ID of the
        /// kept element and removes the duplicates from the list; then it rewrites sub-ID
        /// references across the module through that map.
        /// </summary>
        private void DeleteReplaceElementDuplicate(IList list, bool searchIn = false)
        {
            Dictionary<Guid, Guid> listID = new Dictionary<Guid, Guid>();
            DeleteElementDuplicate(ref listID, list, searchIn);
            ReplaceElementDuplicate(listID);
        }

        /// <summary>
        /// For each element, any later element that Compares equal and is not yet mapped is mapped
        /// to it, so every duplicate points to its first occurrence. For example, [A, B, C] all
        /// equal yields {B→A, C→A} and leaves [A]. The inner loop starts at i, and the reference
        /// check skips the element itself.
        /// </summary>
        private void DeleteElementDuplicate(ref Dictionary<Guid, Guid> listID, IList list, bool searchIn)
        {
            for (int i = 0; i < list.Count; i++)
            {
                BaseData itemRif = list[i] as BaseData;

                for (int j = i; j < list.Count; j++)
                {
                    BaseData item = list[j] as BaseData;

                    //non sostituisce gli elementi puntati dalle operanti
                    if ((!listID.ContainsKey(item.ID)) && (itemRif != item) && itemRif.Compare(item))
                    {
                        if (!listID.ContainsKey(item.ID))
                        {
                            listID.Add(item.ID, itemRif.ID);
                        }
                    }
                }
            }

            // In the removal phase, i-- before Remove keeps the index on the element that moves
            // into the removed slot.
            for (int i = 0; i < list.Count; i++)
            {
                BaseData item = list[i] as BaseData;
                if (listID.ContainsKey(item.ID))
                {
                    i--;
                    list.Remove(item);
                }
            }
        }

        /// <summary>
        /// Rewrites references in commands, expressions, temporal conditions, estimation motions,
        /// both LED pattern lists and every input, output and general output. These are the holders
        /// updated for any list deduplicated here.
        /// </summary>
        private void ReplaceElementDuplicate(Dictionary<Guid, Guid> listID)
        {
            Commands.ReplaceSubItemID(listID);
            Expressions.ReplaceSubItemID(listID);
            ServiceVariables.TemporalConditionList.ReplaceSubItemID(listID);
            ServiceVariables.EstimationMotionList.ReplaceSubItemID(listID);
            LedOnOffPatterns.ReplaceSubItemID(listID);
            LedPatterns.ReplaceSubItemID(listID);

            foreach (PhysicalInput item in Inputs)
            {
                item.ReplaceSubItemID(listID);
            }

            foreach (PhysicalOutput item in Outputs)
            {
                item.ReplaceSubItemID(listID);
            }

            foreach (GeneralOutput item in OutputsGeneral)
            {
                item.ReplaceSubItemID(listID);
            }
        }

        /// <summary>
        /// Removes each element of list that no collection refers to by sub-ID. An unreferenced
        /// Command is still kept if an output or general output holds it directly. RemoveAt(i--)
        /// keeps the index on the next element after a removal.
        /// </summary>
        private void DeleteElementNotUsed(IList list, bool searchIn = false)
        {
            for (int i = 0; i < list.Count; i++)
            {
                BaseData item = list[i] as BaseData;

                if (!(Contains(VariablesOutgoing, item) ||
                     Contains(VariablesIncomingData, item) ||
                     Contains(VariablesIncomingNoData, item) ||
                     Contains(Commands, item) ||
                     Contains(FormulaList, item) ||
                     Contains(Propositions, item) ||
                     Contains(Expressions, item, searchIn) ||
                     Contains(LedPatterns, item) ||
                     Contains(LedOnOffPatterns, item) ||
                     Contains(ServiceVariables.TemporalConditionList, item) ||
                     Contains(ServiceVariables.EstimationMotionList, item) ||
                     Contains(Inputs, item) ||
                     Contains(Outputs, item) ||
                     Contains(OutputsGeneral, item)))
                {
                    if (item is Command && IsCommandUsedByOutputs(item as Command))
                    {
                        continue;
                    }

                    list.RemoveAt(i--);
                }
            }
        }

        /// <summary>
        /// Matches through the outputs' own Commands collections with Contains rather than through
        /// sub-IDs; the sub-ID checks happen separately in DeleteElementNotUsed.
        /// </summary>
        private bool IsCommandUsedByOutputs(Command command)
        {
            foreach (PhysicalOutput it in Outputs)
            {
                if (it.Commands.Contains(command))
                {
                    return true;
                }
            }

            foreach (GeneralOutput it in OutputsGeneral)
            {
                if (it.Commands.Contains(command))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// When list holds itemRif itself and searchIn is false, the list is skipped entirely, so a
        /// Proposition referenced only by another Proposition does not count as used. With searchIn
        /// true, or when itemRif belongs to another list, any element whose sub-IDs include
        /// itemRif's ID makes it used.
        /// </summary>
        private bool Contains(IList list, BaseData itemRif, bool searchIn = false)
        {
            if (list.Contains(itemRif) && !searchIn)
            {
                return false;
            }

            foreach (BaseData item in list)
            {
                if (item.ContainsSubID(itemRif.ID))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Indices accepted by PhysicalOutputs.ContainsIndex map straight to Outputs. Indices
        /// accepted by GeneralOutputs.ContainsIndex are shifted down by 6, so index 8 gives general
        /// output 2. Any other index returns null.
        /// </summary>
        public IChannelOutput GetOutputByPos(int index)
        {
            if (PhysicalOutputs.ContainsIndex(index))
            {
                return Outputs.GetElementByPos(index);
            }

            if (GeneralOutputs.ContainsIndex(index))
            {
                return OutputsGeneral.GetElementByPos(index - 6);
            }

            return null;
        }

        /// <summary>
        /// The inverse of GetOutputByPos: an ID among Outputs returns its position, otherwise the
        /// method returns the general-output position plus 6. An ID found in neither list yields -1
        /// + 6 = 5.
        /// </summary>
        public int GetPositionByOutputID(Guid id)
        {
            int iPos = Outputs.GetElementPositionByID(id);
            if (iPos != -1)
            {
                return iPos;
            }

            iPos = OutputsGeneral.GetElementPositionByID(id) + 6;
            return iPos;
        }
    }
}
