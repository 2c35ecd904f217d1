/*
 * Converts a wizard-built project into an advanced one by rebuilding every module's variables,
 * logic items, incoming data and output-driver patterns from wizard templates and their
 * connections, while raising progress-bar events. ToAdvanced installs the project as the current
 * ProjectManager instance and resets each module. It then runs ApplyToModule over all modules in
 * passes: inputs, outputs and general outputs with template linking, then logic functions, then
 * outputs and general outputs again for connection duplication, and finally ApplyToModuleManual
 * binds logic-function operands. A per-module ManagerGuid map, held by the setting manager and
 * shared across every pass, records template-to-clone IDs so that later passes can resolve items
 * cloned earlier. All conversion state is static, and the last failure message is kept for
 * WithoutError and GetError.
 */
using System;
using System.Collections.Generic;

using C1 = DataSourceChange.Data.Context;

using I1 = ObvaRo.Interface;

using E1 = ObvaRo.Enum;

using D1 = ObvaRo.Data;

using DP1 = ObvaRo.Data.Project;

namespace ObvaRo
{
    /// <summary>
    /// Holds the Progress counter and the static ConvertProject routine as nested classes; it has
    /// no fields or behaviour of its own.
    /// </summary>
    public class Manager
    {
        #region MyConst

        /// <summary>
        /// Turns a step counter into a 0–100 percentage and reports it with Global.RaiseEvent,
        /// using Sender as the event source. Callers set the total with Initialize or SetCount,
        /// then move the position with Increase or Decreases, and each move raises one value event.
        /// </summary>
        public class Progress
        {
            #region My Const

            /// <summary>
            /// Top of the percentage scale; GetValue multiplies by it, and Normalize also uses it
            /// as the cap.
            /// </summary>
            public const Int32 MAX = 100;
            public const Int32 MIN = 0;
            #endregion

            #region My Var

            /// <summary>
            /// Total number of steps, built as the sum passed to SetCount. It starts at 1, so a
            /// fresh instance reports 0 or 100 without dividing by zero; a count of 0 is handled
            /// separately in GetValue.
            /// </summary>
            public int m_Count = 1;
            /// <summary>
            /// Current step. Increase clamps it to at most m_Count and Decreases clamps it to at
            /// least 0.
            /// </summary>
            public Int32 m_Index;
            #endregion
     
     
            #region My Property

            /// <summary>
            /// Object passed as the source of every raised progress event; it stays null unless the
            /// caller sets Sender.
            /// </summary>
            private object m_sender;
            /// <summary>
            /// When true, each reported value is followed by a 10 ms pause, which slows the loop so
            /// the bar can be seen moving.
            /// </summary>
            private Boolean m_delay;

            public object Sender
            {
                get { return m_sender; }
                set { m_sender = value; }
            }

            public Boolean Delay
            {
                get { return m_delay; }
                set { m_delay = value; }
            }
            #endregion

            #region public Methode

            /// <summary>
            /// Resets only the position. The step count is left as it is, so a later SetCount is
            /// needed to change the total.
            /// </summary>
            public void Initialize()
            {
                m_Index = 0;
            }

            /// <summary>
            /// Moves forward by step and clamps at the total before reporting. Example: with
            /// m_Count 5 and m_Index 4, Increase(3) gives 7, which is clamped to 5 and reported as
            /// 100.
            /// </summary>
            public void Increase(Int32 step = 1)
            {
                m_Index += step;
                if (m_Index > m_Count)
                {
                    m_Index = m_Count;
                }
                SetValue();
            }

            /// <summary>
            /// Moves back by step and clamps at zero before reporting. Example: with m_Index 2,
            /// Decreases(5) gives -3, which is clamped to 0 and reported as 0.
            /// </summary>
            public void Decreases(Int32 step = 1)
            {
                m_Index -= step;
                if (m_Index < 0)
                {
                    m_Index = 0;
                }
                SetValue();
            }

            /// <summary>
            /// Computes the percentage as index * 100 / count in decimal, caps it at 100 and
            /// truncates it to an int. Example: index 1 of 3 gives 100 / 3 = 33.33, reported as 33.
            /// </summary>
            public int GetValue()
            {
                decimal _result = 0;
                // With no steps configured the method returns 0 (the value of m_Count), so nothing
                // is divided by zero.
                if (m_Count == 0)
                {
                    return m_Count;
                }
                // Multiplying before dividing keeps the fraction. Dividing first in integers would
                // give 0 for every index below the count.
                int _Temp = m_Index * MAX;
                _result = System.Decimal.Divide(_Temp, m_Count);
                // The cap matters when SetCount lowers the total below an index that is already
                // reached. Example: index 8 with a new count of 4 gives 200, which is capped to
                // 100.
                _result = Normalize(_result);
                // The cast drops the fraction rather than rounding it, so 99.9 is reported as 99.
                return (int)_result;
            }

            /// <summary>
            /// Replaces the total with the sum of the given step groups. Example: SetCount(12, 8)
            /// sets 20. A null or empty array leaves the total at 0, and GetValue then reports 0.
            /// </summary>
            public void SetCount(params int[] steps)
            {
                m_Count = 0;
                if (steps == null)
                {
                    return;
                }
                for (int _Index = 0; _Index < steps.Length; _Index++)
                {
                    m_Count += steps[_Index];
                } 
            }

            /// <summary>
            /// Caps only the upper side; values at or below 100 are returned unchanged.
            /// </summary>
            private Decimal Normalize(Decimal value)
            {
                if (value > MAX)
                {
                    return (Decimal)MAX;
                }
                return value;
            }

            /// <summary>
            /// The order matters: the position is reset first, then the total is set, then
            /// ProgressBar_Init is raised with the visibility flag and a starting value of 0.
            /// Calling it with no counts, as ToAdvanced does at the end, sets the total to 0.
            /// </summary>
            public void Initialize(bool visible, params int[] counts)
            {
                Initialize();
                SetCount(counts);
                // The double cast routes the eContextDataStorage value through System.Enum to
                // obtain the C1 context value that RaiseEvent takes.
                Global.RaiseEvent(Sender, (C1)(System.Enum)E1.eContextDataStorage.ProgressBar_Init, visible, 0);
            }

            /// <summary>
            /// Reports the current percentage as ProgressBar_Value, then applies the optional Delay
            /// pause. Increase and Decreases both call it after clamping.
            /// </summary>
            private void SetValue()
            {
                int val = GetValue();
                Global.RaiseEvent(Sender, (C1)(System.Enum)E1.eContextDataStorage.ProgressBar_Value, val);
                Sleep();
            }

            /// <summary>
            /// Blocks the calling thread for 10 ms only when Delay is set.
            /// </summary>
            private void Sleep()
            {
                if (Delay)
                {
                    System.Threading.Thread.Sleep(10);
                }
            }
            #endregion

            #region Constructor

            /// <summary>
            /// Leaves Delay false and Sender null; m_Count keeps its initial 1 until SetCount runs.
            /// </summary>
            public Progress()
            {

            }
            #endregion

        }

        /// <summary>
        /// Static routine that rebuilds a project's modules from wizard templates. Every field is
        /// static, so all state is shared by the whole process. ToAdvanced is the entry point;
        /// everything else is a private step of it.
        /// </summary>
        public class ConvertProject
        {

            
            #region My Var

            /// <summary>
            /// Selects which channel group ApplyToModule and ApplyToModuleManual process in a pass.
            /// </summary>
            private enum eSection
            {
                Input = 0,
                Output = 1,
                OutputGeneral = 2,
                LogicFunction = 3,
            }
            #endregion

 

            #region My

            /// <summary>
            /// Embedded function per module, built by SetEmbeddedFunction and read by
            /// GetEmbeddedFunction. Initialize drops the dictionary, and the next
            /// SetEmbeddedFunction call recreates it.
            /// </summary>
            private static Dictionary<D1.Project.Module, D1.Project.EmbeddedFunction> m_moduleEmbenddedFunction;
            /// <summary>
            /// Current ProjectManager instance saved by Converting(true) and put back by
            /// Converting(false).
            /// </summary>
            private static D1.IProject m_prjOldSelected;
            /// <summary>
            /// Message of the last exception caught by ToAdvanced. It is cleared at the start of
            /// each call, so null means the last run completed.
            /// </summary>
            private static string ms_error;

            /// <summary>
            /// Empties and drops the per-module embedded function map. ToAdvanced calls it right
            /// after Converting(true), before any module is processed.
            /// </summary>
            private static void Initialize()
            {
                if (m_moduleEmbenddedFunction != null)
                {
                    m_moduleEmbenddedFunction.Clear();
                }
                m_moduleEmbenddedFunction = null;
            }
            
            /// <summary>
            /// The first function registered for a module is kept; later calls never replace it. A
            /// later call whose function has Memory set still turns Memory on in the stored entry.
            /// Example: a first entry without Memory followed by a second with Memory leaves the
            /// first entry stored with Memory true.
            /// </summary>
            private static void SetEmbeddedFunction(D1.Project.Module module, D1.Project.EmbeddedFunction embeddedFunction)
            {
                if (m_moduleEmbenddedFunction == null)
                {
                    m_moduleEmbenddedFunction = new Dictionary<D1.Project.Module, D1.Project.EmbeddedFunction>();
                }
                if (!m_moduleEmbenddedFunction.ContainsKey(module))
                {
                    m_moduleEmbenddedFunction.Add(module, embeddedFunction);
                }
                if (embeddedFunction.Memory)
                {
                    m_moduleEmbenddedFunction[module].Memory = true;
                }
            }

            /// <summary>
            /// Returns the stored function, or a new default instance when nothing is registered
            /// for the module. That instance is not stored, so changes made to it are lost.
            /// </summary>
            private static D1.Project.EmbeddedFunction GetEmbeddedFunction(D1.Project.Module module)
            {
                if (m_moduleEmbenddedFunction == null)
                {
                    return new D1.Project.EmbeddedFunction();
                }
                if (!m_moduleEmbenddedFunction.ContainsKey(module))
                {
                    return new D1.Project.EmbeddedFunction();
                }
                return m_moduleEmbenddedFunction[module];
            }

            /// <summary>
            /// Prefixes the item's description with the connection end it belongs to. Items the
            /// channel holds as a sub ID get ChannelOut and all others get ChannelIn. Example:
            /// "Level" becomes "[OUT1] Level" when the channel's ToString is "OUT1".
            /// </summary>
            private static void SetText(D1.Base_Class.BaseData channel, D1.Project.Connection connectionInfo, D1.Base_Class.BaseData item)
            {
                if (channel.ContainsSubID(item.ID))
                {
                    item.Desc = String.Format("[{0}] {1}", connectionInfo.ChannelOut, item.Desc);
                    return;
                }
                item.Desc = String.Format("[{0}] {1}", connectionInfo.ChannelIn, item.Desc);
            }

            /// <summary>
            /// Only the first connection is asked to relink the template item to its clone; an
            /// empty list does nothing.
            /// </summary>
            private static void SetLinkID(D1.Connections connections, D1.VariableCodeOutgoing itemOld, D1.VariableCodeOutgoing itemNew, I1.IChannel channel, D1.ProtocolOutgoingVar protocolOutgoingVar)
            {
                if (connections.Count == 0)
                {
                    return;
                }
                connections[0].SetLinkID(itemOld, itemNew, channel, protocolOutgoingVar);
            }

            /// <summary>
            /// Decides whether a template item may be cloned for channel. The item is rejected when
            /// a connection that touches the channel already carries its tag. With moreObject set,
            /// it is also rejected when any connection in the owning collection carries the tag and
            /// its channel resolves in the wizard. It is also rejected when there are no
            /// connections, moreObject is set and the item is not one of the four listed types.
            /// </summary>
            private static Boolean CanAdd(I1.IChannel channel, D1.Base_Class.BaseData item, D1.Connections list, DP1.IWizardManager templateManager, Boolean moreObject)
            {
                foreach (var _iInfo in list)
                {
                    // For a physical input, only connections entering it count. Any other channel
                    // counts a connection at either end.
                    if(channel is DP1.PhysicalInput)
                    {
                        if(!D1.Base_Class.BaseData.EqualsID(_iInfo.ChannelIn, channel))
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if(!D1.Base_Class.BaseData.EqualsID(_iInfo.ChannelOut, channel) &&
                        !D1.Base_Class.BaseData.EqualsID(_iInfo.ChannelIn, channel))
                       {
                           continue;
                       }
                    }

                    // The second argument tells ContainsTAG whether the check is made from the
                    // input side.
                    if (_iInfo.ContainsTAG(item, channel is DP1.PhysicalInput))
                    {
                        return false;
                    }
                }

                if (moreObject)
                {
                    if (list.Count != 0)
                    {
                        // Owner of the first connection is the whole collection it belongs to, so
                        // this scan covers connections beyond those of this channel.
                        D1.Connections _IC = list[0].Owner;
                        foreach (D1.Project.Connection _item in _IC)
                        {
                            // The output side is resolved by default, and the input side instead
                            // when the channel is a physical input.
                            var _IChannel = templateManager.GetChannel(_item.ChannelOut, false);
                            if (channel is DP1.PhysicalInput)
                            {
                                _IChannel = templateManager.GetChannel(_item.ChannelIn, false);
                            }
                            // Connections whose channel is not found in the wizard manager are
                            // ignored by this scan.
                            if (_IChannel != null)
                            {
                                if(_item.ContainsTAG(item, channel is DP1.PhysicalInput))
                                {
                                    return false;
                                }
                            }
                        }   
                    }
                }


                // With no connections and moreObject set, only VariableCode, Formula,
                // EstimationMotion and VariableCodeOutgoing items pass. Example: a Proposition in
                // that case returns false.
                if (list.Count == 0)
                {
                    if (moreObject)
                    {
                        if (item is D1.VariableCode)
                        {
                            return true;
                        }
                        if (item is D1.Project.Formula)
                        {
                            return true;
                        }
                        if (item is D1.Project.EstimationMotion)
                        {
                            return true;
                        }
                        if (item is D1.VariableCodeOutgoing)
                        {
                            return true;
                        }
                        return false;
                    }
                }

                // Reached when no rule rejected the item, including the case of no connections
                // with moreObject false.
                return true;
            }
        
            
            #endregion
   
            #region Methode Public
            
            /// <summary>
            /// True between Converting(true) and Converting(false). The catch in ToAdvanced reads
            /// it to decide whether the previous project still has to be restored.
            /// </summary>
            public static Boolean ConversionInProgress
            {
                get { return m_ConversionInProgress; }
                set { m_ConversionInProgress = value; }
            }

            private static Boolean m_ConversionInProgress = false;

            /// <summary>
            /// Must be called in pairs. With true it marks compilation, saves the current
            /// ProjectManager instance and installs project; with false it clears the flags and
            /// puts the saved instance back. A second true call before false would overwrite the
            /// saved instance.
            /// </summary>
            private static void Converting(Boolean isRun, D1.IProject project = null)
            {
                ProjectManager.InCompilation = isRun;//!<TO protect Singletone
                ConversionInProgress = isRun;
                if (isRun)
                {
                    // Saved before the swap so that Converting(false) can return the application
                    // to the project it had selected.
                    m_prjOldSelected = ProjectManager.Instance;//!< TO Protect Singletone
                    ProjectManager.Instance = project;
                    return;
                }
                //!< TO Protect Singletone
                ProjectManager.Instance = m_prjOldSelected; ;
            }

            /// <summary>
            /// Announces one per-module progress bar whose length counts inputs once and outputs
            /// and general outputs twice, since those are visited in two passes. Example: 4 inputs,
            /// 3 outputs and 1 general output give 4 + 6 + 2 = 12. The same method hides the bars
            /// when show is false.
            /// </summary>
            private static void Progress_Initiliaze(D1.ModuleList modules, D1.Project.SettingManager settingM, Boolean show)
            {
                foreach (var _module in modules)
                {
                    int _Steps = _module.Inputs.Count + _module.Outputs.Count*2 + _module.OutputsGeneral.Count * 2;
                    Global.RaiseEventAsync(_module, (C1)(System.Enum)E1.eContextDataStorage.ProgressBar_Show, _Steps, show);
                }
            }

            /// <summary>
            /// Advances the module's own bar asynchronously, apart from the overall Progress
            /// instance.
            /// </summary>
            private static void Progress_Increase(D1.Project.Module module)
            {
                Global.RaiseEventAsync(module, (C1)(System.Enum)E1.eContextDataStorage.ProgressBar_Increase);
            }
           
            /// <summary>
            /// Collects extra connections declared on connections of an output. Each
            /// ChannelOutExtraList entry maps a channel ID to its references. The entry becomes a
            /// new connection to that module channel carrying those references, appended to the
            /// shared list for AddConnectionExtra to pick up later.
            /// </summary>
            private static void CheckConnectionExtra(D1.Project.Module module, I1.IChannel channel, ref List<D1.Project.Connection> connectionsExtra, D1.Connections connections)
            {
                foreach (var _item in connections)
                {
                    if (_item.ChannelOutExtraList.Count != 0)
                    {
                        foreach (var _iInfo in _item.ChannelOutExtraList)
                        {
                            var _IChannel = module.GetChannelByID(_iInfo.Key);
                            var _conn = _item.CreateConnection(_IChannel);
                            _conn.References = _iInfo.Value;
                            connectionsExtra.Add(_conn);
                        }
                    }
                }
            }

            /// <summary>
            /// Appends the collected extra connections whose output end is this channel, calling
            /// Add with false as its second argument.
            /// </summary>
            private static void AddConnectionExtra(D1.Project.Module module, I1.IChannel channel, List<D1.Project.Connection> connectionsExtra, ref D1.Connections connections)
            {
                foreach (var _item in connectionsExtra)
                {
                    if (D1.Base_Class.BaseData.EqualsID(_item.ChannelOut, channel))
                    {
                        connections.Add(_item, false);
                    }
                }
            }

            /// <summary>
            /// For each virtual template, every output that used it aligns its driver with the full
            /// list of outputs sharing that template. Only ApplyToChannelOut fills the groups, and
            /// it stores outputs only.
            /// </summary>
            private static void RefreshDriver(Dictionary<Object, System.Collections.ArrayList> list)
            {
                foreach (var _item in list)
                {
                    foreach (var _content in _item.Value)
                    {
                        I1.IChannelOutput _IOutput = _content as I1.IChannelOutput;
                        _IOutput.AlingDriver(_item.Value);
                    }
                }
            }

            /// <summary>
            /// Clones the virtual template's referenced items into the module for an input or
            /// output channel. Each clone is filtered by CanAdd, given a new ID and a description,
            /// and put into the module collection that matches its type; the template-to-clone ID
            /// pair is then recorded. An exception ends the loop silently, and whatever was
            /// recorded up to that point is still passed to Replace.
            /// </summary>
            private static void Apply(D1.Project.Module module, D1.Project.IWizardManager tempManager, D1.Project.ObjectVirtual template, D1.Connections connections, D1.Connections connectionsExtra, I1.IChannel channel, ref D1.ManagerGuid managerGuid)
            {
                try
                {
                    // Passing false to GetReferences; the returned list may include channels,
                    // which the loop skips.
                    D1.BaseDataList _list = template.GetReferences(false);
                    foreach (D1.Base_Class.BaseData _data in _list)
                    {
                        // Channel objects are not cloned; only the items hanging from them are.
                        if (_data is I1.IChannel)
                        {
                            continue;
                        }

                        if (!CanAdd(channel, _data, connections, tempManager, template.MoreObject()))
                            continue;

                        // The fresh ID keeps the clone distinct from the template item; the pair
                        // is recorded in managerGuid below.
                        var _new = _data.Clone();
                        _new.ID = Guid.NewGuid();

                        // Multi-object templates keep the bare description; single-object ones get
                        // the channel as prefix. Example: "Level" on channel "IN1" becomes "[IN1]
                        // Level".
                        if (template.MoreObject())
                        {
                            _new.Desc = String.Format("{0}", _data.Desc);
                        }
                        else
                        {
                            _new.Desc = String.Format("[{0}] {1}", channel, _data.Desc);
                        }


                        var _itemTemp = _data as D1.VariableCode;
                        // A VariableCode is added here only for outputs, or for inputs without
                        // connections. For a connected input its copies come from
                        // ApplyDuplicationIn. When this test fails, the item goes on to the
                        // remaining type checks.
                        if (_itemTemp != null && (channel is I1.IChannelOutput || connections.Count == 0))
                        {
                            module.Variables.AddElement(_new as D1.VariableCode, false);
                            module.Variables.Sort(D1.VariableCode.DelegateSort);
                        }
                        else if (_data is D1.VariableCodeOutgoing)
                        {
                            // Outgoing variables also need CanAddOutgoing; when it refuses, the
                            // clone is dropped and nothing is recorded for it.
                            if (!CanAddOutgoing(template, connections, channel, tempManager))
                            {
                                continue;
                            }

                            D1.VariableCodeOutgoing _VS = _new as D1.VariableCodeOutgoing;
                            // Relinking happens before the clone is added, so the first connection
                            // points at the new variable instead of the template one.
                            SetLinkID(connections, _data as D1.VariableCodeOutgoing, _new as D1.VariableCodeOutgoing, channel, module.VariablesOutgoing);
                            module.VariablesOutgoing.AddElement(_VS, true);
                            // Without regular connections, the first extra connection is relinked
                            // instead. ApplyToChannelOut passes null here, and the null check
                            // covers that.
                            if (connections.Count == 0)
                            {
                                if (connectionsExtra != null && connectionsExtra.Count != 0)
                                {
                                    SetLinkID(connectionsExtra, _data as D1.VariableCodeOutgoing, _VS, channel, module.VariablesOutgoing);
                                }
                            }
                        }
                        else if (_data is D1.Project.EstimationMotion)
                        {
                            module.ServiceVariables.EstimationMotionList.AddElement(_new as D1.Project.EstimationMotion);
                        }
                        else if (_data is D1.Project.TemporalCondition)
                        {
                            module.ServiceVariables.TemporalConditionList.AddElement(_new as D1.Project.TemporalCondition);
                        }
                        else if (_data is D1.Project.Formula)
                        {
                            module.FormulaList.AddElement(_new as D1.Project.Formula);
                        }
                        else if (_data is D1.Project.Proposition)
                        {
                            // A proposition that refers to an incoming-data item of the same
                            // template is skipped entirely: it is neither added nor recorded.
                            if (LinkEsternal(_list, _new as D1.Project.Proposition))
                            {
                                continue;
                            }
                            module.Propositions.AddElement(_new as D1.Project.Proposition, true);
                        }
                        else
                        {
                            continue;
                        }

                        // Only items placed in a module collection reach this line; every skipped
                        // branch uses continue.
                        managerGuid.Add(_data.ID, _new);
                    }

                }
                catch (Exception)
                {
                }
                // Runs outside the try block, so it executes even when cloning stopped early on an
                // exception.
                managerGuid.Replace();
            }
      

            /// <summary>
            /// Logic-function variant of Apply. Every clone gets the function as description
            /// prefix, VariableCode items are always added, and there are no extra connections or
            /// external-link check. The cloned Proposition or Expression also becomes the
            /// function's Condition, depending on IsProposition.
            /// </summary>
            private static void Apply(D1.Project.Module module, D1.Project.IWizardManager tempManager, D1.Project.ObjectVirtual template, D1.Connections connections, D1.Project.LogicFunction itemLF, ref D1.ManagerGuid managerGuid)
            {
                try
                {
                    D1.BaseDataList _list = template.GetReferences(false);
                    foreach (D1.Base_Class.BaseData _data in _list)
                    {
                        if (_data is I1.IChannel)
                        {
                            continue;
                        }

                        if (!CanAdd(itemLF, _data, connections, tempManager, template.MoreObject()))
                            continue;

                        var _new = _data.Clone();
                        _new.ID = Guid.NewGuid();
                        // Example: "Cond" on a function whose ToString is "LF2" becomes "[LF2]
                        // Cond".
                        _new.Desc = String.Format("[{0}] {1}", itemLF, _data.Desc);

                        if (_data is D1.VariableCode)
                        {
                            module.Variables.AddElement(_new as D1.VariableCode, false);
                            module.Variables.Sort(D1.VariableCode.DelegateSort);
                        }
                        else if (_data is D1.VariableCodeOutgoing)
                        {
                            if (!CanAddOutgoing(template, connections, itemLF, tempManager))
                            {
                                continue;
                            }
                            D1.VariableCodeOutgoing _VS = _new as D1.VariableCodeOutgoing;
                            SetLinkID(connections, _data as D1.VariableCodeOutgoing, _new as D1.VariableCodeOutgoing, itemLF, module.VariablesOutgoing);
                            module.VariablesOutgoing.AddElement(_VS, true);
                        }
                        else if (_data is D1.Project.EstimationMotion)
                        {
                            module.ServiceVariables.EstimationMotionList.AddElement(_new as D1.Project.EstimationMotion);
                        }
                        else if (_data is D1.Project.TemporalCondition)
                        {
                            module.ServiceVariables.TemporalConditionList.AddElement(_new as D1.Project.TemporalCondition);
                        }
                        else if (_data is D1.Project.Formula)
                        {
                            module.FormulaList.AddElement(_new as D1.Project.Formula);
                        }
                        else if (_data is D1.Project.Proposition)
                        {
                            // In proposition mode the cloned proposition becomes the function's
                            // condition; it is added to the module in both modes.
                            if (itemLF.IsProposition)
                            {
                                itemLF.Condition = _new as D1.Project.Proposition;
                            }
                            module.Propositions.AddElement(_new as D1.Project.Proposition, true);
                        }
                        else if (_data is D1.Project.Expression)
                        {
                            // In expression mode the cloned expression becomes the condition
                            // instead, so each function ends with a condition of the kind it
                            // declares.
                            if (!itemLF.IsProposition)
                            {
                                itemLF.Condition = _new as D1.Project.Expression;
                            }
                            module.Expressions.AddElement(_new as D1.Project.Expression, true);
                        }
                        else
                        {
                            continue;
                        }

                        managerGuid.Add(_data.ID, _new);
                    }
                }
                catch (Exception)
                {
                }
                managerGuid.Replace();
            }

            /// <summary>
            /// Copies the function's operators (and negation for expressions) onto its condition
            /// and points each variable operand at a real ID. A source in another module gets an
            /// incoming-data entry in this module whose ID is used. A source in the same module
            /// gets the ID of the clone recorded for it, or the template ID. Any exception, such as
            /// a missing module map, ends the method silently with the work done so far kept.
            /// </summary>
            private static void ApplyLogicFunzionIn(D1.Project.Module module, D1.Project.IWizardManager tempManager, D1.Project.ObjectVirtual template, D1.Project.LogicFunction item,
                                                    Dictionary<Guid, D1.ManagerGuid> managerID)
            {

                try
                {
                    // Template-side ID being resolved, reused for each operand.
                    var _guidTagRefOld = Guid.Empty;
                    // Expression mode: operand i of the function maps to operand i of the
                    // expression, each a proposition holding one variable slot.
                    if (!item.IsProposition)
                    {
                        D1.Project.Expression _Exp = item.Expression;
                        // The expression must have at least as many operator slots as the
                        // function; otherwise the indexer throws and the catch ends the whole
                        // method.
                        for (int _indexOP = 0; _indexOP < item.OperatorList.Count; _indexOP++)
                        {
                            _Exp.OperatorList[_indexOP] = (E1.eOperatorExp)item.OperatorList[_indexOP];
                        }
                        _Exp.Negate = item.Negate;

                        //!< Adatto le variabili
                        for (int _indexVar = 0; _indexVar < item.OperandoList.Count; _indexVar++)
                        {
                            D1.Project.LogicFunction.Operando _LFOp = item.OperandoList[_indexVar];

                            // Only the last Variable_Code operand of the proposition is bound.
                            // Example: operands [const, var A, var B] select B.
                            D1.Project.Proposition _P = _Exp.OperandoList[_indexVar].Condition as  D1.Project.Proposition;
                            D1.Project.OperandoProp _Operand = null;
                            // Operands with other types are left as they are in this loop.
                            for (int _indexP = 0; _indexP < _P.NOperand; _indexP++)
                            {
                                D1.Project.OperandoProp _Op = _P.OperandoList[_indexP];
                                if (_Op.Type == E1.eTypeOperando.Variable_Code)
                                {
                                    //!< Assegno i valori della variabile trovata
                                    _Operand = _Op;
                                }
                            }
                            // A proposition with no variable operand gets no binding.
                            if (_Operand != null)
                            {
                                // The source channel is looked up in the wizard project, and its
                                // module's ID map is used. If that module has no map yet, the
                                // indexer throws and the catch ends the method.
                                var _I = tempManager.Project.GetChannelByID(_LFOp.IdChannelR);
                                D1.ManagerGuid _MDG = managerID[_I.Module.ID];
                                // A source in another module cannot be referenced directly, so it
                                // is reached through an incoming-data entry of this module.
                                if (_I.Module != module)
                                {
                                    _guidTagRefOld = _LFOp.Variable.TagRef.ID;
                                    D1.VariableCodeIncomingData _VarTemp = new D1.VariableCodeIncomingData();
                                    // If the source item was cloned, the entry points at the
                                    // clone; otherwise it points at the template ID.
                                    if (_MDG.ItemsID.ContainsKey(_guidTagRefOld))
                                    {
                                        _VarTemp.VariableCodeID = _MDG.ItemsID[_guidTagRefOld];
                                    }
                                    else
                                    {
                                        _VarTemp.VariableCodeID = _guidTagRefOld;
                                    }

                                    // When AddElement returns Guid.Empty, an existing similar
                                    // entry is looked up and its ID used. Only if none is found is
                                    // the ID of the new, unadded entry used. Otherwise the newly
                                    // added entry's ID is used.
                                    if (module.VariablesIncomingData.AddElement(_VarTemp, true) == Guid.Empty)
                                    {
                                        D1.VariableCodeIncomingData _Temp = module.VariablesIncomingData.GetElementSimilar(_VarTemp);
                                        if (_Temp != null)
                                        {
                                            _Operand.Value = _Temp.ID;
                                        }
                                        else
                                        {
                                            _Operand.Value = _VarTemp.ID;
                                        }
                                    }
                                    else
                                    {
                                        _Operand.Value = _VarTemp.ID;
                                    }
                                }
                                else
                                {
                                    // Same module: the outgoing variable's VariableCodeID is the
                                    // lookup key. When it has no recorded clone, the outgoing
                                    // variable's own ID is used.
                                    _guidTagRefOld = (_LFOp.Variable.TagRef as D1.VariableCodeOutgoing).VariableCodeID;
                                    if (_MDG.ItemsID.ContainsKey(_guidTagRefOld))
                                    {
                                        _Operand.Value = _MDG.ItemsID[_guidTagRefOld];
                                    }
                                    else
                                    {
                                        _Operand.Value = _LFOp.Variable.TagRef.ID;
                                    }

                                }

                            }
                        }
                    }
                    else
                    {
                        // Proposition mode: operands are matched in two passes, variables first
                        // and constants after.
                        D1.Project.Proposition _P = item.Proposition;
                        for (int _indexOP = 0; _indexOP < item.OperatorList.Count; _indexOP++)
                        {
                            _P.OperatorList[_indexOP] = (E1.eOperatorProp)item.OperatorList[_indexOP];
                        }

                        //!< Adatto le variabili
                        for (int _indexVar = 0; _indexVar < item.OperandoList.Count; _indexVar++)
                        {
                            // As in the expression branch, the bound slot is the last
                            // Variable_Code operand of the proposition, found again for each
                            // variable operand.
                            D1.Project.LogicFunction.Operando _LFOp = item.OperandoList[_indexVar];
                            //!< Operando e' variabile
                            if (!_LFOp.IsConst())
                            {
                                D1.Project.Proposition _PP = _P;
                                D1.Project.OperandoProp _Operand = null;
                                // Each variable operand of the function is matched to the same
                                // slot, so with several variables the last one processed wins.
                                for (int _indexP = 0; _indexP < _PP.NOperand; _indexP++)
                                {
                                    D1.Project.OperandoProp _Op = _PP.OperandoList[_indexP];
                                    if (_Op.Type == E1.eTypeOperando.Variable_Code)
                                    {
                                        //!< Assegno i valori della variabile trovata
                                        _Operand = _Op;
                                    }
                                }
                                // The binding below follows the same cross-module and same-module
                                // rules as the expression branch.
                                if (_Operand != null)
                                {
                                    var _It = tempManager.Project.GetChannelByID(_LFOp.IdChannelR);
                                    D1.ManagerGuid _MDG = managerID[_It.Module.ID];
                                    if (_It.Module != module)
                                    {
                                        _guidTagRefOld = _LFOp.Variable.TagRef.ID;
                                        D1.VariableCodeIncomingData _VarTemp = new D1.VariableCodeIncomingData();
                                        if (_MDG.ItemsID.ContainsKey(_guidTagRefOld))
                                        {
                                            _VarTemp.VariableCodeID = _MDG.ItemsID[_guidTagRefOld];
                                        }
                                        else
                                        {
                                            _VarTemp.VariableCodeID = _guidTagRefOld;
                                        }
                                        if (module.VariablesIncomingData.AddElement(_VarTemp, true) == Guid.Empty)
                                        {
                                            D1.VariableCodeIncomingData _Temp = module.VariablesIncomingData.GetElementSimilar(_VarTemp);
                                            if (_Temp != null)
                                            {
                                                _Operand.Value = _Temp.ID;
                                            }
                                            else
                                            {
                                                _Operand.Value = _VarTemp.ID;
                                            }
                                        }
                                        else
                                        {
                                            _Operand.Value = _VarTemp.ID;
                                        }

                                    }
                                    else
                                    {
                                        _guidTagRefOld = (_LFOp.Variable.TagRef as D1.VariableCodeOutgoing).VariableCodeID;
                                        if (_MDG.ItemsID.ContainsKey(_guidTagRefOld))
                                        {
                                            _Operand.Value = _MDG.ItemsID[_guidTagRefOld];
                                        }
                                        else
                                        {
                                            _Operand.Value = _LFOp.Variable.TagRef.ID;
                                        }

                                    }
                                }
                            }
                        }

                        //!< Adatto le costanti
                        for (int _index = 0; _index < item.OperandoList.Count; _index++)
                        {
                            // Second pass: constants need no ID mapping; their value is copied
                            // straight into a non-variable slot.
                            D1.Project.LogicFunction.Operando _LFOp = item.OperandoList[_index];

                            //!< Operando non e' variabile
                            if (_LFOp.IsConst())
                            {
                                //!< non si deve linkare con nessuna variabile
                                D1.Project.Proposition _PP = _P;
                                D1.Project.OperandoProp _Operand = null;
                                for (int _indexP = 0; _indexP < _PP.NOperand; _indexP++)
                                {
                                    D1.Project.OperandoProp _Op = _PP.OperandoList[_indexP];
                                    // Picks the last operand whose type is not Variable_Code.
                                    // Example: slots [var, const] with function constant 5 set the
                                    // second slot's Value to 5.
                                    if (_Op.Type != E1.eTypeOperando.Variable_Code)
                                    {
                                        _Operand = _Op;
                                    }
                                }
                                if (_Operand != null)
                                {
                                    // The value is copied without any ID lookup.
                                    _Operand.Value = _LFOp.Value;
                                }

                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            /// <summary>
            /// Allows an outgoing variable clone when the channel has connections, or when the
            /// template code is one of six object types, or when a wizard connection enters a logic
            /// function that contains this channel. Otherwise the clone is refused.
            /// </summary>
            private static Boolean CanAddOutgoing(D1.Project.ObjectVirtual template, D1.Connections connections, I1.IChannel channel, DP1.IWizardManager wManager = null)
            {
                // Any connection is enough; the type checks apply only to unconnected channels.
                if (connections.Count != 0)
                {
                    return true;
                }
                // Code of the template's Info, compared against each type through the user
                // interface settings.
                string _Type = template.Info.Code;

                if (Global.Instance.UserInterfaceSettings.Items.Equal(_Type, E1.eTypeObject.Alarm))
                {
                    return true;
                }
                if (Global.Instance.UserInterfaceSettings.Items.Equal(_Type, E1.eTypeObject.Temperature))
                {
                    return true;
                }
                if (Global.Instance.UserInterfaceSettings.Items.Equal(_Type, E1.eTypeObject.Current))
                {
                    return true;
                }
                if (Global.Instance.UserInterfaceSettings.Items.Equal(_Type, E1.eTypeObject.Luminosity))
                {
                    return true;
                }
                if (Global.Instance.UserInterfaceSettings.Items.Equal(_Type, E1.eTypeObject.Presence))
                {
                    return true;
                }
                if (Global.Instance.UserInterfaceSettings.Items.Equal(_Type, E1.eTypeObject.Shade))
                {
                    return true;
                }

                // Last chance for an unconnected channel: it qualifies when it feeds a logic
                // function.
                if (wManager != null)
                {
                    foreach (var _item in wManager.Connections)
                    {
                        if (_item.ChannelIn is D1.Project.LogicFunction && (_item.ChannelIn as D1.Project.LogicFunction).Contains(channel))
                        {
                            return true;
                        }
                    }
                }

                return false;
            }

            /// <summary>
            /// True when the proposition's sub IDs include an incoming-data item from the same
            /// reference list. Apply then drops the proposition.
            /// </summary>
            private static Boolean LinkEsternal(D1.BaseDataList list, D1.Project.Proposition proposition)
            {
                List<Guid> _list = proposition.GetListSubID();
                foreach (var _item in list)
                {
                    if (_item is D1.VariableCodeIncomingData && _list.Contains(_item.ID))
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Copies template items into a connected physical input. The references come from the
            /// virtual channel, filtered and ordered by the connections. VariableCode and outgoing
            /// items go to the module, and button pressure items go to the input's driver block. It
            /// returns at once when there are no connections. Exceptions end the loop silently, but
            /// Replace still runs.
            /// </summary>
            private static void ApplyDuplicationIn(D1.Project.Module module, D1.Project.ObjectVirtual template, D1.Connections connections, I1.IChannel channel, I1.IChannel channelVirtual, ref D1.ManagerGuid managerGuid)
            {
                if (connections == null)
                {
                    return;
                }
                if (connections.Count == 0)
                {
                    return;
                }

                // The channel must be a PhysicalInput, as ApplyToChannelIn passes; the driver type
                // is validated before clones are added to it.
                D1.Project.DataDriverVaribleType _Driver = (channel as D1.Project.PhysicalInput).DataDriverHigh.Type;
                _Driver.Validate();

               // References are taken from the virtual channel rather than from the physical one.
               D1.BaseDataList _list = template.GetReferences(channelVirtual);

               //prendere tutti i tags per il filtro delle connessioni, 
                //cioè quando una connessione entra in un tag tale tag viene inserito nel filtro

               _list = connections.FilterAndSort(_list, channel);

                try
                {

                    // Order follows FilterAndSort, so clones are added in the connections' order.
                    foreach (D1.Base_Class.BaseData item in _list)
                    {
                        var _new = item.Clone();
                        _new.ID = Guid.NewGuid();
                        _new.Desc = String.Format("[{0}] {1}", channel, item.Desc);

                        if (item is D1.VariableCode)
                        {
                            module.Variables.AddElement(_new as D1.VariableCode, false);
                            module.Variables.Sort(D1.VariableCode.DelegateSort);
                        }
                        else if (item is D1.VariableCodeOutgoing)
                        {


                            SetLinkID(connections, item as D1.VariableCodeOutgoing, _new as D1.VariableCodeOutgoing, channel, module.VariablesOutgoing);
                            module.VariablesOutgoing.AddElement(_new as D1.VariableCodeOutgoing, true);
                        }
                        else if (item is D1.Project.DriverHigh_Input_Button.Block.PressureVarible)
                        {
                            DP1.DriverHigh_Input_Button _HB = _Driver as DP1.DriverHigh_Input_Button;
                            // Pressure items are skipped, and not recorded, when the button driver
                            // is not the new version.
                            if (!_HB.IsNewVersion())
                            {
                                continue;
                            }
                            _HB.BlockStruct.PressureVaribleList.AddElement(_new as D1.Project.DriverHigh_Input_Button.Block.PressureVarible, false);
                            // The input's button driver is refreshed with the virtual channel's
                            // button driver as second argument, then the new entry is placed by
                            // Sort.
                            D1.Project.DriverHigh_Input_Button.Refresh(_HB,
                                                                       (((channelVirtual as D1.Project.PhysicalInput).DataDriverHigh.Type) as D1.
                                                                                                                                           Project.
                                                                                                                                           DriverHigh_Input_Button
                                                                           ));
                            D1.Project.DriverHigh_Input_Button.Sort(_HB.BlockStruct.PressureVaribleList, _new);
                        }
                        else if (item is D1.Project.DriverHigh_Input_Button.Block.PressureMultiple)
                        {
                            DP1.DriverHigh_Input_Button _HB = _Driver as DP1.DriverHigh_Input_Button;
                            if (!_HB.IsNewVersion())
                            {
                                continue;
                            }
                            // Multiple-pressure entries are added and the whole list is re-sorted
                            // with its delegate.
                            _HB.BlockStruct.PressureMultipleList.AddElement(_new as D1.Project.DriverHigh_Input_Button.Block.PressureMultiple, false);
                            _HB.BlockStruct.PressureMultipleList.Sort(D1.Project.DriverHigh_Input_Button.Block.PressureMultiple.
                                                                          DelegateSort);

                        }
                        else
                        {
                            continue;
                        }

                        // Records the template ID against its clone, for Replace below.
                        managerGuid.Add(item.ID, _new);

                    }

                }
                catch (Exception)
                {
                }
                // Runs even after an exception stops the loop.
                managerGuid.Replace();
    
            }

            /// <summary>
            /// For every connection feeding this output from another channel, copies the
            /// connection's patterns into the output driver and clones its tags into the module.
            /// Each connection is processed inside its own try, so a failure skips only that
            /// connection and its Replace call. It returns at once when there are no connections.
            /// </summary>
            private static void ApplyDuplicationOut(D1.Project.Module module, D1.Project.Template template, D1.Connections connections, I1.IChannel channel, I1.IChannel channelVirtual, ref D1.ManagerGuid managerGuid)
            {
                if (connections == null)
                {
                    return;
                }
                if (connections.Count == 0)
                {
                    return;
                }

                List<Object> _Temp;
                // The output's own driver receives the new patterns.
                D1.Project.DriverHigh_Outputs _driverOut = (channel as I1.IChannelOutput).DataDriverHigh;

                D1.VariableCodeIncomingData _VI;
                //genera i driver e li popola con i nuovi input nello stesso ordine delle comunicazioni precedenti
                foreach (D1.Project.Connection _item in connections)
                {
                    // Connections in which this output is the input end are skipped; only those
                    // feeding it are copied.
                    if (!D1.Base_Class.BaseData.EqualsID(_item.ChannelIn, channel))
                    {
                        try
                        {
                            //Mi ricopio tutti i pattern di usciti dal template all'uscita fisica corrente
                           
                            D1.Base_Class.BaseData _new = new D1.Base_Class.BaseData();
                            // Patterns from the connection are copied before its tags, so tags
                            // cloned later can be matched against them in managerGuid.
                            D1.BaseDataList _list = _item.GetPatternList();
                            foreach (D1.Base_Class.BaseData _data in _list)
                            {
                                // Example description: pattern "On" between "OUT1" and "IN3"
                                // becomes "[OUT1-IN3] On".
                                _new = _data.Clone();
                                _new.Desc = String.Format("[{0}-{1}] {2}", channel, _item.ChannelIn, _data.Desc);
                                // Shade and Lock templates exchange settings with the virtual
                                // channel's driver before the pattern is stored.
                                if (CanRefresh(template))
                                {
                                    RefreshPattern(ref _new, channelVirtual);
                                }

                                // A pattern already known for this channel is recorded as similar
                                // and not added again. A new one gets a fresh ID, is recorded and
                                // is added to the driver.
                                if(managerGuid.Contains(_new, channel))
                                {
                                    managerGuid.AddSimilar(_new, channel);
                                }
                                else
                                {
                                    // The fresh ID is assigned only to patterns added to the
                                    // driver.
                                    _new.ID = Guid.NewGuid();
                                    managerGuid.Add(_data.ID, _new, channel);
                                    _driverOut.AddPattern(_new);
                                }
                            }

                            // For a link within the module, the incoming variable's ID is mapped
                            // to IdLink, and the tag list is built with that variable.
                            if (_item.IsSameModule())
                            {
                                _VI = _item.GetVariableIncoming();
                                if (_VI != null)
                                {
                                    managerGuid.Add(_VI.ID, _item.IdLink);
                                }

                                // The incoming variable may be null here; GetTagList receives it
                                // in either case.
                                _Temp = _item.GetTagList(_list, _VI);
                            }
                            else
                            {
                                _Temp = _item.GetTagList(_list);
                            }

                            // An extra link within the module maps the second incoming variable,
                            // derived from the first, to IdLinkExtra.
                            if (_item.IsSameModuleExtra())
                            {
                                _VI = _item.GetVariableIncoming();
                                D1.VariableCodeIncomingData _Temp1 = _item.GetVariableIncoming(_VI);
                                if (_Temp1 != null)
                                {
                                    managerGuid.Add(_Temp1.ID, _item.IdLinkExtra);
                                }
                            }

                            // Each tag is cloned with the same channel and input prefix as the
                            // patterns.
                            foreach (Object _item1 in _Temp)
                            {
                                D1.Base_Class.BaseData _item2 = _item1 as D1.Base_Class.BaseData;
                                _new = _item2.Clone();
                                _new.Desc = String.Format("[{0}-{1}] {2}", channel, _item.ChannelIn, _item2.Desc);
                                
                                // Initializer fills link and load fields and returns false for a
                                // duplicate, which is recorded as similar instead of being added.
                                if (Initializer(_new, _item, template, managerGuid, module, channel))
                                {
                                    if (_item2 is D1.VariableCode)
                                    {
                                        module.Variables.AddElement(_new as D1.VariableCode, false);
                                        module.Variables.Sort(D1.VariableCode.DelegateSort);
                                    }
                                    else if (_item2 is D1.VariableCodeIncomingData)
                                    {
                                        module.VariablesIncomingData.AddElement(_new as D1.VariableCodeIncomingData, true);
                                    }
                                    else if (_item2 is D1.Project.EstimationMotion)
                                    {
                                        module.ServiceVariables.EstimationMotionList.AddElement(_new as D1.Project.EstimationMotion);
                                    }
                                    else if (_item2 is D1.Project.TemporalCondition )
                                    {
                                        module.ServiceVariables.TemporalConditionList.AddElement(_new as D1.Project.TemporalCondition);
                                    }
                                    else if (_item2 is D1.Project.Formula)
                                    {
                                        module.FormulaList.AddElement(_new as D1.Project.Formula);
                                    }
                                    else if (_item2 is D1.Project.Expression)
                                    {
                                        module.Expressions.AddElement(_new as D1.Project.Expression, true);
                                    }
                                    else if (_item2 is D1.Project.Proposition)
                                    {
                                        module.Propositions.AddElement(_new as	D1.Project.Proposition, true);
                                    }
                                    else if (_item2 is D1.Project.Command)
                                    {
                                        module.Commands.AddElement(_new as	D1.Project.Command, true);
                                    }
                                    else if (_item2 is D1.Project.LedPattern)
                                    {
                                        module.LedPatterns.AddElement(_new as	D1.Project.LedPattern, true);
                                    }
                                    else if (_item2 is D1.Project.LedOnOffPattern)
                                    {
                                        module.LedOnOffPatterns.AddElement(_new as	D1.Project.LedOnOffPattern, true);
                                    }
                                    else
                                    {
                                        continue;
                                    }

                                    // Only clones placed in a module collection are recorded;
                                    // unknown types stop at continue.
                                    managerGuid.Add(_item2.ID, _new);
                                }

                            }



                         // Runs once per connection, after all its tags are cloned, and is skipped
                         // when that connection throws.
                         managerGuid.Replace();

                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }


            
            /// <summary>
            /// Only Shade and Lock templates get the pattern refresh.
            /// </summary>
            private static Boolean CanRefresh(D1.Project.Template template)
            {
                if( Global.Instance.UserInterfaceSettings.IsType(E1.eTypeObject.Shade, template.Data.Info.Code))
                {
                    return true;
                }
                if (Global.Instance.UserInterfaceSettings.IsType(E1.eTypeObject.Lock ,template.Data.Info.Code))
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Two-way refresh between the clone and the driver's pattern of the same type. The
            /// pattern type General is left alone.
            /// </summary>
            private static void RefreshPattern(ref D1.Base_Class.BaseData item, I1.IChannel channel)
            {
                // The channel must be an output whose driver type derives from
                // DriverHigh_Output_Base; the clone must be a pattern.
                D1.Project.DriverHigh_Output_Base _Output = ((channel as I1.IChannelOutput).DataDriverHigh.Type) as D1.Project.DriverHigh_Output_Base;
                I1.IPattern _Instance = item as I1.IPattern;
                if(_Instance.Type == E1.ePatternType.General)
                {
                    return;
                }
                I1.IPattern _Temp = _Output.GetPattern(_Instance.Type);
                // The driver's pattern is updated from the clone first, then the clone from the
                // updated driver pattern.
                _Temp.Refresh(_Instance); 
                _Instance.Refresh(_Temp);
            }

            /// <summary>
            /// Prepares a cloned tag and decides whether it is new. A VariableCode returns true at
            /// once, without Replace or a new ID. Incoming data gets its link ID, and a command
            /// gets the output's position and ID. An item already known after Replace is recorded
            /// as similar and returns false; any other item gets a fresh ID and returns true.
            /// </summary>
            private static Boolean Initializer(D1.Base_Class.BaseData item, D1.Project.Connection connection, D1.Project.Template template, D1.ManagerGuid managerGuid, D1.Project.Module module, I1.IChannel channel)
            {
                if (item is D1.VariableCode)
                {
                    return true;
                }
                // Without Extra the incoming data links to IdLink; with Extra it links to
                // IdLinkExtra.
                if (item is D1.VariableCodeIncomingData)
                {
                    D1.VariableCodeIncomingData _VCI = item as D1.VariableCodeIncomingData;
                    if (_VCI.Extra == null)
                    {
                        _VCI.VariableCodeID = connection.IdLink;
                    }
                    else
                    {
                        _VCI.VariableCodeID = connection.IdLinkExtra;
                    }
                }

                else if (item is D1.Project.Command)
                {
                    // The load is the output itself: its position in the module and its ID.
                    Guid _guid = channel.ID;
                    D1.Project.Command _Command = item as D1.Project.Command;
                    _Command.IndexLoad = module.GetPositionByOutputID(_guid);
                    _Command.LoadID = _guid;
                }
                // Replace runs before the duplicate check, so the comparison uses the item with
                // its recorded IDs applied.
                managerGuid.Replace(item);
                if (managerGuid.Contains(item))
                {
                    managerGuid.AddSimilar(item);
                    return false;
                }
                // A new item gets a fresh ID only after passing the duplicate check.
                item.ID = Guid.NewGuid();
                return true;
            }
            #endregion

            #region Methode Static

            /// <summary>
            /// True when the last ToAdvanced run stored no message, and also before any run.
            /// </summary>
            public static Boolean WithoutError()
            {
                return String.IsNullOrEmpty(ms_error);
            }
            
            /// <summary>
            /// Returns null after a completed run.
            /// </summary>
            public static string GetError()
            {
                return ms_error;
            }

            /// <summary>
            /// Rebuilds project from its wizard data and returns it, or returns null on null input
            /// or on any exception, with the message kept in ms_error. When all is false, modules
            /// the setting manager already holds are left out. When complete is true, the wizard,
            /// user interface and setting managers are removed afterward.
            /// </summary>
            public static D1.IProject ToAdvanced(D1.IProject project, Boolean all = true, Boolean complete = false)
            {
                // Cleared first, so a null project also leaves WithoutError true.
                ms_error = null;
                try
                {
                    if (project == null)
                    {
                        // Returned before any state changes, so nothing needs to be restored.
                        return null;
                    }
                    // The project swap must come before any module work, because the steps below
                    // run against ProjectManager.Instance.
                    Converting(true, project);
                    // Drops embedded functions kept from an earlier run.
                    Initialize();

                    var _prj = project;
                    var _sManager = project.SettingManager;
                    var _wManager = _prj.WizardManager;
                    var _modulesList = _prj.Modules;

                    //Rimuove ogni modulo gia' configurato oppure ne fa il reset della configurazione
                    for (var _index = 0; _index < _modulesList.Count; _index++)
                    {
                        // With all false, modules already configured in the setting manager are
                        // dropped from the Modules list and kept out of every later pass.
                        var _item = _modulesList[_index];
                        if (!all && _sManager.Contains(_item.ID, true))
                        {
                            // Stepping back compensates for the removal, so the next module is not
                            // skipped.
                            _modulesList.RemoveAt(_index);
                            _index--;
                            continue;
                        }

                        // Remaining modules are reset and their settings removed, so the passes
                        // start from empty collections.
                        _item.Reset();
                        _sManager.Remove(_item.ID);
                    }
                    //Ricostruzione delle variabili



                    var _managerID = _sManager.ModuleManagerID;/*Dictionary<Guid, D1.ManagerGuid>*/
                    // Overall bar; each ApplyToChannelIn or ApplyToChannelOut call and each
                    // skipped module advances it by one.
                    Progress _progress = new Progress();
                    // Total is modules * 3 plus wizard items * 2. Example: 2 modules and 5 items
                    // give 6 + 10 = 16.
                    _progress.Initialize(true, _modulesList.Count*3, _wManager.Items.Count*2);
                    // Shows one bar per module beside the overall bar.
                    Progress_Initiliaze(_modulesList, _sManager, true);

                    // First pass: inputs, then outputs and general outputs with template linking,
                    // so their clones and ID maps exist before logic functions and duplication
                    // run.
                    foreach (D1.Project.Module _module in _modulesList)
                    {
                    ApplyToModule(_module, eSection.Input, _managerID, _progress, _wManager, _sManager);
                    ApplyToModule(_module, eSection.Output, _managerID, _progress, _wManager, _sManager, true);
                    ApplyToModule(_module, eSection.OutputGeneral, _managerID, _progress, _wManager, _sManager, true);
                    }


                    // Logic functions are cloned only after every module's inputs and outputs are
                    // linked.
                    foreach (D1.Project.Module _module in _modulesList)
                    {
                        ApplyToModule(_module, eSection.LogicFunction,_managerID, _progress, _wManager, _sManager);

                    }

                    // Output duplication runs after logic functions. Without the link flag,
                    // modules that are not configured are skipped.
                    foreach (D1.Project.Module _module in _modulesList)
                    {
                        ApplyToModule(_module, eSection.Output, _managerID, _progress, _wManager, _sManager);
                    }

                    foreach (D1.Project.Module _module in _modulesList)
                    {
                        ApplyToModule(_module, eSection.OutputGeneral, _managerID, _progress, _wManager, _sManager);
                    }

                    // Operand binding comes last because it reads ID maps of other modules, which
                    // are complete only after all earlier passes.
                    foreach (D1.Project.Module _module in _modulesList)
                    {
                        ApplyToModuleManual(_module, eSection.LogicFunction, _managerID, _progress, _wManager, _sManager);
                    }


                    // Set around the cleanup loop only, and cleared right after it.
                    ProjectManager.KeepAutoGenerate = true;
                    foreach (D1.Project.Module _module in _modulesList)
                    {
                        // When all is false, configured modules were already removed above, so
                        // this only applies to the modules still in the list.
                        if (!all && _sManager.Contains(_module.ID, true))
                            continue;

                        _module.RefreshParent();
                        // Cleanup runs after all passes, so items referenced across modules are
                        // still there when it checks use.
                        _module.DeleteElementNotUsedOrDuplicate();

                        // Reads the functions stored per module through
                        // settingM.SetEmbeddedFunction during the passes.
                        _module.EmbeddedFunction = _sManager.GetEmbeddedFunction(_module.ID);
                    }
                    ProjectManager.KeepAutoGenerate = false;

                    // Hides the per-module bars, then resets the overall bar with a total of 0.
                    Progress_Initiliaze(_modulesList, _sManager, false);
                    _progress.Initialize(false);

                    //Sposto il codice di sistema fondamentale nella system
                    project.SystemParameters = _wManager.GetSystemParamenters();

                    // Only a complete conversion strips the wizard data; otherwise the project can
                    // still be converted again.
                    if (complete)
                    {
                        project.WizardMode = false;
                        project.WizardManager = null;
                        project.UserInterfaceManager = null;
                        project.SettingManager = null;
                    }
                    // Restores the previously selected project. An exception above skips this call
                    // and the catch restores it instead.
                    Converting(false);

                    return project;


                }
                catch (Exception _Ex)
                {
                    // Failure returns null, but modules already reset or rebuilt keep their
                    // changes.
                    ms_error = _Ex.Message;
                    // The flag is still set when the failure happened after Converting(true).
                    // Converting(false) clears it, so the restore never runs twice.
                    if (ConversionInProgress)
                    {
                        Converting(false);
                    }
                    return null;
                }
            }



         
           
            /// <summary>
            /// Processes one section of one module. For inputs and logic functions it calls
            /// ApplyToChannelIn for each used channel that has a template. For outputs and general
            /// outputs it first collects extra connections from all of them, then calls
            /// ApplyToChannelOut for each, then aligns drivers. channelDriverAndLink selects
            /// template linking over connection duplication for outputs and lets unconfigured
            /// modules through.
            /// </summary>
            private static void ApplyToModule(D1.Project.Module module, eSection type, Dictionary<Guid, D1.ManagerGuid> managerID, Progress progressInfo, D1.Project.IWizardManager tempManager, D1.Project.SettingManager settingM, Boolean channelDriverAndLink = false)
            {
                //Se non sto cambiando colo duplicazioni e se il modulo non e' configurato non applico niente
                if (!channelDriverAndLink && !module.IsConfigured())
                {
                    // An unconfigured module counts one overall step and is skipped; this happens
                    // only in passes without the link flag.
                    progressInfo.Increase();
                    return;
                }

                //Manager
                if (!managerID.ContainsKey(module.ID))
                {
                    // The map is created on first use and reused by later passes of the same
                    // module.
                    managerID.Add(module.ID, new D1.ManagerGuid());
                }

                // Groups outputs by virtual template for RefreshDriver; only the linking pass
                // fills it.
                Dictionary<Object, System.Collections.ArrayList> _driveListAppled = new Dictionary<Object, System.Collections.ArrayList>();
                // Built anew on each call, so extra connections apply only within the section
                // being processed.
                List<D1.Project.Connection> _connectionsExtra = new List<D1.Project.Connection>();
                switch (type)
                {
                    case eSection.Input:
                        //Scansiono tutti gli input
                        foreach (D1.Project.PhysicalInput _input in module.Inputs)
                        {
                            // The module bar advances before the skip checks, so skipped inputs
                            // still count.
                            Progress_Increase(module);

                            // Wizard channel for this input; inputs without one, or with an empty
                            // one, are left untouched.
                            I1.IChannel _channel = tempManager.GetChannel(_input, false);
                            if(_channel == null)
                            {
                                continue;
                            }
                            // An empty template channel adds nothing, so it is skipped.
                            if(_channel.IsEmpty())
                            {
                                continue;
                            }
                            ApplyToChannelIn(_input, _channel, module, managerID, progressInfo, tempManager, settingM, channelDriverAndLink);
                        }
                        break;
                    case eSection.LogicFunction:
                        //Scansiono tutte le funzioni logiche
                        foreach (DP1.LogicFunction _input in module.LogicFunctions)
                        {
                            Progress_Increase(module);
                            // Logic functions that are unused, or invalid for this wizard, are
                            // skipped before their channel is looked up.
                            if (!_input.IsUsed())
                            {
                                continue;
                            }
                            // IsValid is checked against the wizard manager that supplies the
                            // templates.
                            if (!_input.IsValid(tempManager))
                            {
                                continue;
                            }
                            I1.IChannel _channel = tempManager.GetChannel(_input, false);
                            if (_channel == null)
                            {
                                continue;
                            }
                            if (_channel.IsEmpty())
                            {
                                continue;
                            }
                            ApplyToChannelIn(_input, _channel, module, managerID, progressInfo, tempManager, settingM, channelDriverAndLink);
                        }
                        break;
                    case eSection.Output:
                        //Ci memorizziamo le connessioni Extra
                   foreach (D1.Project.PhysicalOutput _output in module.Outputs)
                    {
                        // Extras from all outputs are gathered before any output is processed, so
                        // an output can receive an extra connection declared on another output.
                        D1.Connections _connections =
                            tempManager.Connections.GetConnectionListByChannel(_output);
                        CheckConnectionExtra(module, _output, ref _connectionsExtra, _connections);
                    }

                    //Scansiono tutti gli output
                    foreach (D1.Project.PhysicalOutput _output in module.Outputs)
                    {
                        // As with inputs, the module bar advances before the skip checks.
                        Progress_Increase(module);
                        I1.IChannel _channel = tempManager.GetChannel(_output, false);
                       if (_channel == null)
                       {
                            continue;
                        }
                        if (_channel.IsEmpty())
                       {
                            continue;
                        }
                        // The shared extras list and driver groups are passed to every output of
                        // the section.
                        ApplyToChannelOut(_output, _channel, module, _connectionsExtra, ref _driveListAppled, managerID, progressInfo, tempManager, settingM, channelDriverAndLink);
                    }

                    // Driver alignment runs once after all outputs; in the duplication pass no
                    // groups exist and nothing changes.
                    RefreshDriver(_driveListAppled);
                    break;
                    case eSection.OutputGeneral:

                        //Ci memorizziamo le connessioni Extra
                        foreach (D1.Project.GeneralOutput _outputG in module.OutputsGeneral)
                        {
                            // Same two-step scheme as the outputs, applied to general outputs.
                            D1.Connections _connections =
                                tempManager.Connections.GetConnectionListByChannel(_outputG);
                            CheckConnectionExtra(module, _outputG, ref _connectionsExtra, _connections);
                        }

                        //Scansiono tutti gli output generali
                        foreach (D1.Project.GeneralOutput _outputG in module.OutputsGeneral)
                        {
                            // The bar advances once per general output, in both passes.
                            Progress_Increase(module);
                            I1.IChannel _channel = tempManager.GetChannel(_outputG, false);
                            if (_channel == null)
                            {
                                continue;
                            }
                            if (_channel.IsEmpty())
                            {
                                continue;
                            }

                            ApplyToChannelOut(_outputG, _channel, module, _connectionsExtra, ref _driveListAppled, managerID, progressInfo, tempManager, settingM, channelDriverAndLink);

                        }

                    // Aligns general output drivers that share a template.
                    RefreshDriver(_driveListAppled);
                    break;
                }
            }

            /// <summary>
            /// Links one physical input to its wizard template. It applies the template and
            /// registers the input. It then clones the template items, copies the connection items
            /// into the input's driver and stores the template's embedded function in the setting
            /// manager. It counts one overall step.
            /// </summary>
            private static void ApplyToChannelIn(D1.Project.PhysicalInput item,  I1.IChannel channel, D1.Project.Module module, Dictionary<Guid, D1.ManagerGuid> managerID, Progress progressInfo, D1.Project.IWizardManager tempManager, D1.Project.SettingManager settingM, Boolean channelDriverAndLink)
            {
                // Map created by ApplyToModule before any channel is processed.
                D1.ManagerGuid _managerGuid = managerID[module.ID];
                //Aggiorno il parent del modulo
                item.ApplyTemplate(channel);
                // Parent links are refreshed right after the template changes the input.
                module.RefreshParent();


                // The input is recorded in the module map before any of its items are cloned.
                _managerGuid.Add(item);

                //Prendo le connessioni, template virtuale associato e branch in Ingresso
                D1.Connections _connections = tempManager.Connections.GetConnectionListByChannel(item);
                // Extra connections are used only when the input has no regular ones.
                D1.Connections _connectionsExtra = tempManager.Connections.GetConnectionListExtraByChannel(item);
                // Virtual template holding the items to clone.
                D1.Project.ObjectVirtual _objectVirtual = tempManager.GetObjectVirtual(item);
                
                //Devo aggiornare le Variabili
                item.Tag = _objectVirtual.Clone();

                //Metodo Uno
                //Faccio il clone di tutti tag collegati
                Apply(module, tempManager, _objectVirtual, _connections, _connectionsExtra, item, ref _managerGuid);

                //Faccio le copie nei template delle connessioni
                ApplyDuplicationIn(module, _objectVirtual, _connections, item, channel, ref _managerGuid);

                // The embedded function comes from the wizard's virtual template and is stored per
                // module, for ToAdvanced to attach after cleanup.
                settingM.SetEmbeddedFunction(module.ID, tempManager.GetEmbeddedFunction(_objectVirtual));

                //Indico fase di progressione, metodo trasversale
                progressInfo.Increase();
            }

            /// <summary>
            /// Logic-function counterpart of the input version. No template is applied, duplication
            /// and embedded function are left out, and the template copy kept in Tag is read again
            /// in the manual pass.
            /// </summary>
            private static void ApplyToChannelIn(D1.Project.LogicFunction item, I1.IChannel channel, D1.Project.Module module, Dictionary<Guid, D1.ManagerGuid> managerID, Progress progressInfo, D1.Project.IWizardManager tempManager, D1.Project.SettingManager settingM, Boolean channelDriverAndLink)
            {
                // Map created by ApplyToModule before any channel is processed.
                D1.ManagerGuid _managerGuid = managerID[module.ID];
                //Inserisco l'input nel manager
                _managerGuid.Add(item);

                //Prendo le connessioni, template virtuale associato e branch in Ingresso
                D1.Connections _connections = tempManager.Connections.GetConnectionListByChannel(item);
                // The template is looked up for the function itself rather than for a physical
                // channel.
                D1.Project.ObjectVirtual _objectVirtual = tempManager.GetObjectVirtual(item);

                // The stored copy is what ApplyToModuleManual hands to ApplyLogicFunzionIn later.
                item.Tag = _objectVirtual.Clone();
                
                //Metodo Uno
                //Faccio il clone di tutti tag collegati
                Apply(module, tempManager, _objectVirtual, _connections, item, ref _managerGuid);

                //Indico fase di progressione, metodo trasversale
                progressInfo.Increase();
            }

            /// <summary>
            /// Only the logic-function section does anything. It binds operands of each used
            /// function, and it needs the ID maps of all modules to be complete first.
            /// </summary>
            private static void ApplyToModuleManual(D1.Project.Module module, eSection section, Dictionary<Guid, D1.ManagerGuid> managerID, Progress progressInfo, D1.Project.IWizardManager tempManager,
                                                    D1.Project.SettingManager sM)
            {
                // Input and output sections have no manual step.
                switch (section)
                {
                    case eSection.Input:
                    case eSection.Output:
                    case eSection.OutputGeneral:
                        break;
                    // Functions are bound in module order; each binding reads the map of the
                    // source channel's module.
                    case eSection.LogicFunction:
                        //A questo punto i pool logici sono dei moduli e non membri connessi
                        foreach (DP1.LogicFunction _item in module.LogicFunctions)
                        {
                            // Unused functions were not cloned in the earlier pass and are skipped
                            // here too.
                            if (_item.IsUsed())
                            {
                                ApplyLogicFunzionIn(module, tempManager, (_item.Tag as D1.Project.ObjectVirtual), _item, managerID);
                            }
                        }
                        break;
                }

            }

            /// <summary>
            /// Handles one output in one of two modes. With channelDriverAndLink it applies the
            /// template, registers the output, groups it for driver alignment, clones template
            /// items and stores the embedded function. Without it, it copies the connections'
            /// patterns and tags through ApplyDuplicationOut. In both modes the output's
            /// connections include the matching extra connections, and one overall step is counted.
            /// </summary>
            private static void ApplyToChannelOut(I1.IChannelOutput item, I1.IChannel channel, D1.Project.Module module, List<D1.Project.Connection> connectionsExtra, ref Dictionary<Object, System.Collections.ArrayList> driverListAppled, 
                Dictionary<Guid, D1.ManagerGuid> managerID, Progress progressInfo, D1.Project.IWizardManager tempManager, D1.Project.SettingManager settingM, Boolean channelDriverAndLink)
            {
                
                // Map created by ApplyToModule before any channel is processed.
                D1.ManagerGuid _managerGuid = managerID[module.ID];
                
                // Template application and registration happen only in the linking pass, so the
                // duplication pass works on the already linked output.
                if (channelDriverAndLink)
                {
                    item.ApplyTemplate(channel);
                    //Aggiorno il parent del modulo
                    module.RefreshParent();

                    _managerGuid.Add(item as D1.Base_Class.BaseData);
                }

                //Prendo le connessioni, template virtuale associato e branch in Ingresso
                D1.Connections _connections = tempManager.Connections.GetConnectionListByChannel(item);
                // Extra connections aimed at this output are merged into its connection list
                // before either mode uses it.
                AddConnectionExtra(module, item, connectionsExtra, ref _connections);
                
                // Template used only by the duplication mode, where CanRefresh decides whether
                // patterns are refreshed.
                D1.Project.Template _tmp = tempManager.GetItem(item);

                // Virtual template; it is also the grouping key for outputs that share it.
                var _objectVirtual = tempManager.GetObjectVirtual(item);
                // The output is grouped for RefreshDriver, and Apply then runs with no extra
                // connections, since they are already merged.
                if (channelDriverAndLink)
                {
                    
                    // The first output that uses a template creates its group.
                    if (!driverListAppled.ContainsKey(_objectVirtual))
                    {
                       driverListAppled.Add(_objectVirtual, new System.Collections.ArrayList());
                    }
                    driverListAppled[_objectVirtual].Add(item);

                    //Metodo Uno
                    //Faccio il clone di tutti tag collegati
                    Apply(module, tempManager, _objectVirtual, _connections, null, item, ref _managerGuid);
                }
                else
                {
                    //Faccio le copie nei template delle connessioni
                    ApplyDuplicationOut(module, _tmp, _connections, item, channel, ref _managerGuid);
                }

              // The embedded function is stored only in the linking pass, so each output
              // contributes it once.
              if (channelDriverAndLink)
                {
                    settingM.SetEmbeddedFunction(module.ID, tempManager.GetEmbeddedFunction(_objectVirtual));
                }
                //Indico fase di progressione, metodo trasversale
                progressInfo.Increase();
            }
            #endregion

        }
        #endregion
    }
}
