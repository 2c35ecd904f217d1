/*
 * Docked editor for a single Module: a header with its name and serial number, an Input / Output
 * tab pairing a channel tree with a property panel, an Embedded Function tab of four switches, and
 * a context menu that opens one child editor per list the module owns. The module is assigned
 * through Element before the form loads, and OnLoad then runs InitializeGUI, which fills every
 * area from it. Edits are written straight into the module and followed by RaiseEventSave. The
 * shared m_manual flag keeps programmatic control updates from being treated as user edits. Child
 * editors are created on first use, tracked in m_formsCreate and closed together with this form.
 */
#region USING DIRECTIVES

using EvvaRio.CustomControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataSourceChange.Data;
using ObvaRo;
using ObvaRo.Tools;
using EvvaRio.Forms.Administrator;
using LannoTro.Data;
using LannoTro.Tools;
using ZenbeVel.Controls;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Configuration;
using ObvaRo.Data.Project;
using ObvaRo.Enum;
using ObvaRo.Interface;
using RendaLia;
using RendaLia.Data;
using EvvaRio.Properties;
using Language.Data;
using MetroFramework.Components;
using System.Collections.Generic;
using Module = ObvaRo.Data.Project.Module;
using Physical = ObvaRo.Data.Configuration.Physical;
using General = ObvaRo.Data.Configuration.General;
using ID_Label = RendaLia.ID_Label;

#endregion USING DIRECTIVES

namespace EvvaRio.DockContents
{
    public partial class FormModule : FormBaseDockContent
    {
        #region Private Fields
        /// <summary>
        /// Cache of child editors. Each stays null until its property getter first builds it, and
        /// is built again once Global.Instance.FormIsNullOrDisposed reports it gone.
        /// </summary>
        private FormEditVariableCodesOutgoing m_formOutgoing;
        private FormEditVariableCodesIncomingData m_formIncomingData;
        private FormEditVariableCodesIncomingNoData m_formIncomingNoData;
        private FormEditCommands m_FormEditCommands;
        private FormEditVariableCodes m_formEditVariableCodes;
        private FormEditPropositions m_FormEditPropositions;
        private FormEditExpressions m_FormEditExpressions;
        private FormEditFormulas m_FormEditFormulas;
        private FormEditLedOnOffPattern m_FormEditLedOnOffPattern;
        private FormEditLedPattern m_FormEditLedPattern;
        private FormEditTemporalConditions m_FormEditTemporalConditions;
        private FormEditEstimationMotions m_FormEditEstimationMotions;
        private FormEditBasket m_FormEditBasket;
        /// <summary>
        /// The module being edited. Every handler reads and writes it directly, so it must be
        /// assigned before OnLoad runs.
        /// </summary>
        private Module m_element;
        /// <summary>
        /// Deep copy taken by BackUpElement each time Element is assigned.
        /// </summary>
        private Module m_elementOld;
        /// <summary>
        /// Becomes true once InitializeGUI_IO has run, so dock-state changes before the first load
        /// do not build the tree.
        /// </summary>
        private bool m_initialize;
        #endregion Private Fields

        #region Protetied Property
        /// <summary>
        /// Getter pattern shared by every property below. If the cached form is null or disposed, a
        /// fresh one is created and SetModule binds it to the current m_element; otherwise the
        /// existing instance is returned unchanged. SetModule runs only at creation, so an instance
        /// already alive keeps the module it was built with.
        /// </summary>
        protected FormEditVariableCodesOutgoing FormOutgoingRef
        {
            get
            {
                if (Global.Instance.FormIsNullOrDisposed(m_formOutgoing))
                {
                    m_formOutgoing = new FormEditVariableCodesOutgoing();
                    m_formOutgoing.SetModule(m_element);
                }
                return m_formOutgoing;
            }
        }
        protected FormEditVariableCodesIncomingData FormIncomingDataRef
        {
            get
            {
                if (Global.Instance.FormIsNullOrDisposed(m_formIncomingData))
                {
                    m_formIncomingData = new FormEditVariableCodesIncomingData();
                    m_formIncomingData.SetModule(m_element);
                }
                return m_formIncomingData;
            }
        }
        
        protected FormEditVariableCodesIncomingNoData FormIncomingNoDataRef
        {
            get
            {
                if (Global.Instance.FormIsNullOrDisposed(m_formIncomingNoData))
                {
                    m_formIncomingNoData = new FormEditVariableCodesIncomingNoData();
                    m_formIncomingNoData.SetModule(m_element);
                }
                return m_formIncomingNoData;
            }
        }
        
        public FormEditCommands FormEditCommandsRef
        {
            get
            {
                if (Global.Instance.FormIsNullOrDisposed(m_FormEditCommands))
                {
                    m_FormEditCommands = new FormEditCommands();
                    m_FormEditCommands.SetModule(m_element);
                }
                return m_FormEditCommands;
            }
        }

        public FormEditVariableCodes FormEditVariableCodesRef
        {
            get
            {
                if (Global.Instance.FormIsNullOrDisposed(m_formEditVariableCodes))
                {
                    m_formEditVariableCodes = new FormEditVariableCodes();
                    m_formEditVariableCodes.SetModule(m_element);
                }
                return m_formEditVariableCodes;
            }
        }

        public FormEditPropositions FormEditPropositionsRef
        {
            get
            {
                if (Global.Instance.FormIsNullOrDisposed(m_FormEditPropositions))
                {
                    m_FormEditPropositions = new FormEditPropositions();
                    m_FormEditPropositions.SetModule(m_element);
                }
                return m_FormEditPropositions;
            }
        }

        public FormEditExpressions FormEditExpressionsRef
        {
            get
            {
                if (Global.Instance.FormIsNullOrDisposed(m_FormEditExpressions))
                {
                    m_FormEditExpressions = new FormEditExpressions();
                    m_FormEditExpressions.SetModule(m_element);
                }
                return m_FormEditExpressions;
            }
        }
        
        public FormEditFormulas FormEditFormulasRef
        {
            get
            {
                if (Global.Instance.FormIsNullOrDisposed(m_FormEditFormulas))
                {
                    m_FormEditFormulas = new FormEditFormulas();
                    m_FormEditFormulas.SetModule(m_element);
                }
                return m_FormEditFormulas;
            }
        }

        public FormEditLedOnOffPattern FormEditLedOnOffPatternRef
        {
            get
            {
                if (Global.Instance.FormIsNullOrDisposed(m_FormEditLedOnOffPattern))
                {
                    m_FormEditLedOnOffPattern = new FormEditLedOnOffPattern();
                    m_FormEditLedOnOffPattern.SetModule(m_element);
                }
                return m_FormEditLedOnOffPattern;
            }
        }

        public FormEditLedPattern FormEditLedPatternRef
        {
            get
            {
                if (Global.Instance.FormIsNullOrDisposed(m_FormEditLedPattern))
                {
                    m_FormEditLedPattern = new FormEditLedPattern();
                    m_FormEditLedPattern.SetModule(m_element);
                }
                return m_FormEditLedPattern;
            }
        }
        public FormEditTemporalConditions FormEditTemporalConditions
        {
            get
            {
                if (Global.Instance.FormIsNullOrDisposed(m_FormEditTemporalConditions))
                {
                    m_FormEditTemporalConditions = new FormEditTemporalConditions();
                    m_FormEditTemporalConditions.SetModule(m_element);
                }
                return m_FormEditTemporalConditions;
            }
        }
        public FormEditEstimationMotions FormEditEstimationMotions
        {
            get
            {
                if (Global.Instance.FormIsNullOrDisposed(m_FormEditEstimationMotions))
                {
                    m_FormEditEstimationMotions = new FormEditEstimationMotions();
                    m_FormEditEstimationMotions.SetModule(m_element);
                }
                return m_FormEditEstimationMotions;
            }
        }
        public FormEditBasket FormEditBasket
        {
            get
            {
                if (Global.Instance.FormIsNullOrDisposed(m_FormEditBasket))
                {
                    m_FormEditBasket = new FormEditBasket();
                    m_FormEditBasket.SetModule(m_element);
                }
                return m_FormEditBasket;
            }
        }
        #endregion Protetied Property

        #region Protected Overrides Function
        /// <summary>
        /// Controls whose texts the base class localizes. A new translatable control has to be
        /// listed here, or it keeps its designer text.
        /// </summary>
        protected override LanguageElement[] GetLanguageElements()
        {
            return new LanguageElement[]
            {
                lbName,
                lbSerialNumber,
                btOutgoingVar,
                btIncomingVarData,
                btIncomingVarNoData,
                btCommandList,
                btVariableCodeList,
                btExpressionList,
                btPropositionList,
                btLedPatternList,
                btLedOnOffPatternList,
                btFormulaList,
                btEstimationMotion,
                btTemporalConditions,
                gbConnections,
                gbProperty,
                tpConnections,
                tpEmbeddedFunction,
                lbCheckAlignConfig,
                lbDefaultConfig,
                lbMemory,
                lbKeepAlive,
            };
        }
        /// <summary>
        /// Handles the broadcasts registered in the constructor. Each branch first checks, by
        /// reference, that arg[0] is this form's module, so messages meant for other modules are
        /// ignored.
        /// </summary>
        protected override void OnRefreshElementStatus(object sender,Context context, object[] arg)
        {
            base.OnRefreshElementStatus(sender,context, arg);
            if (context == eContext.Module_Changed)
            {
                Module element = arg[0] as Module;
                if (element != Element) return;
                // Rebuilding the whole GUI keeps the header, menu enablement, tree and switches in
                // step with the changed module.
                InitializeGUI();
            }
            // A channel changed in this form's property panel (arg[1]): the panel's title follows it.
            if (context == eContext.ModuleChannelChanged)
            {
                if (arg[0] != Element) return;
                InitializeGUI_Physical(arg[1] as IChannel);
            }
            // After a project load the module may no longer belong to the project. The form then
            // closes itself, and OnClosing closes its child editors with it.
            if (context == eContext.Load_Prj)
            {
                if (!Global.Instance.Project.Modules.Contains(Element))
                    Close();
            }
            //Change to other form
            if (context == eContext.Show_Form)
            {
                Module element = arg[0] as Module;
                if (element != Element) return;
                // With only the module given, the request is just to bring this form forward. A
                // second argument names which child editor to open.
                if (arg.Length == 1)
                {
                    Activate();
                    Focus();
                    return;
                }
                // arg[1] must be a boxed TypeForm. It is cast first to the enum and then to int,
                // which gives the bit mask that ShowChildForm tests.
                int type = (int)(TypeForm)arg[1];
                ShowChildForm(type);
            }
            

        }

        /// <summary>
        /// Every child editor this form has shown, each kept once; OnClosing closes them all.
        /// </summary>
        readonly List<Form> m_formsCreate = new List<Form>();
        
        /// <summary>
        /// Maps a TypeForm bit mask to its editor. The tests run in a fixed order and each match
        /// overwrites gui, so when several flags are set the last matching one wins. For example, a
        /// mask carrying both Proposition and Command shows the command editor. The proposition
        /// getter has still run by then, so its form is built but not shown.
        /// </summary>
        private void ShowChildForm(int typeForm)
        {
            Form gui = null;
            // The getters may have to create a form, so the wait cursor covers all of them.
            Cursor.Current = Cursors.WaitCursor;
            if ((typeForm & (int)TypeForm.Proposition) == (int)TypeForm.Proposition)
                gui = FormEditPropositionsRef;
            if ((typeForm & (int)TypeForm.Expression) == (int)TypeForm.Expression)
                gui = FormEditExpressionsRef;
            if ((typeForm & (int)TypeForm.Command) == (int)TypeForm.Command)
                gui = FormEditCommandsRef;
            if ((typeForm & (int)TypeForm.Formulas) == (int)TypeForm.Formulas)
                gui = FormEditFormulasRef;
            if ((typeForm & (int)TypeForm.Variables) == (int)TypeForm.Variables)
                gui = FormEditVariableCodesRef;
            if ((typeForm & (int)TypeForm.LedOnOffPattern) == (int)TypeForm.LedOnOffPattern)
                gui = FormEditLedOnOffPatternRef;
            if ((typeForm & (int)TypeForm.LedPattern) == (int)TypeForm.LedPattern)
                gui = FormEditLedPatternRef;
            if ((typeForm & (int)TypeForm.Basket) == (int)TypeForm.Basket)
                gui = FormEditBasket;
            if ((typeForm & (int)TypeForm.Outgoing) == (int)TypeForm.Outgoing)
                gui = FormOutgoingRef;
            if ((typeForm & (int)TypeForm.Incoming_Data) == (int)TypeForm.Incoming_Data)
                gui = FormIncomingDataRef;
            if ((typeForm & (int)TypeForm.Incoming_NoData) == (int)TypeForm.Incoming_NoData)
                gui = FormIncomingNoDataRef;
            if ((typeForm & (int)TypeForm.EstimationMotion) == (int)TypeForm.EstimationMotion)
                gui = FormEditEstimationMotions;
            if ((typeForm & (int)TypeForm.TemporalConditions) == (int)TypeForm.TemporalConditions)
                gui = FormEditTemporalConditions;
            Cursor.Current = Cursors.Default;
            if (gui != null)
            {
                // A visible editor is only activated, while a hidden or new one is shown.
                // BringToFront then raises it in either case.
                if (gui.Visible)
                    gui.Activate();
                else
                    gui.Show();
                gui.BringToFront();
            }
            // A mask that matches no test shows nothing and records nothing.
            if (gui == null) return;
            if (m_formsCreate.Contains(gui)) return;
            m_formsCreate.Add(gui);
        }
        #endregion Protected Overrides Function

        #region ctor
        /// <summary>
        /// In the designer only the layout is built; broadcast registration and the runtime images
        /// are skipped there.
        /// </summary>
        public FormModule()
        {
            InitializeComponent();
            if (DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;
                       
            // Subscribes to the four contexts that OnRefreshElementStatus handles. A context not
            // registered here never reaches it.
            RaiseEventAdd(eContext.Show_Form);
            RaiseEventAdd(eContext.Module_Changed);
            RaiseEventAdd(eContext.Load_Prj);
            RaiseEventAdd(eContext.ModuleChannelChanged);

            // Designer images are replaced with runtime ones, and the estimation item takes the
            // global Shade image.
            btEstimationMotion.Image = Global.Instance.GetImage(eTypeObject.Shade);
            btOutgoingVar.Image = Resources.Outgoing_Data_48;
            btIncomingVarData.Image = Resources.Incoming_Data_48;
            btIncomingVarNoData.Image = Resources.Incoming_Data_48;
        }
        #endregion ctor

        #region Drag
        /// <summary>
        /// Docking or floating the form rebuilds the channel tree. This happens only after the
        /// first load (m_initialize) and not while the form is being disposed.
        /// </summary>
        protected override void OnDockStateChanged(EventArgs e)
        {
            base.OnDockStateChanged(e);
            //Update the UI only if is show
            if (!m_initialize) return;
            if (!Disposing)
                //Create a correct view of the GUI
                InitializeGUI_IO();
        }
        #endregion Drag

        #region Element Data
        
        /// <summary>
        /// Nothing is backed up while the module is null; otherwise SharedMethods.CloneObject
        /// supplies the copy.
        /// </summary>
        private void BackUpElement()
        {
            if (m_element == null) return;
            m_elementOld = SharedMethods.CloneObject(m_element);
        }
        /// <summary>
        /// Assigning a module also takes a snapshot of it. It does not refresh the GUI, which
        /// happens in OnLoad or on a Module_Changed broadcast.
        /// </summary>
        public Module Element
        {
            get { return m_element; }
            set
            {
                m_element = value;
                BackUpElement();
            }
        }
        #endregion Element Data

        #region Event On Controls
        /// <summary>
        /// m_manual stays true across the whole first fill, so the CheckedChanged and Leave
        /// handlers ignore values set during loading.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            m_manual = true;
            base.OnLoad(e);
            if (DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;
            WindowState = FormWindowState.Normal;
            InitializeGUI();
            // Marks the module as having an open form; OnClosing clears the mark again.
            Element.Show = true;
            m_manual = false;
        }
        /// <summary>
        /// Fills the header, menu enablement, channel tree, an empty property panel (null channel)
        /// and the embedded switches from m_element. It runs on load and on each Module_Changed for
        /// this module.
        /// </summary>
        private void InitializeGUI()
        {
            InitializeGUI_Header();
            InitializeGUI_Menu();
            InitializeGUI_IO();
            InitializeGUI_Physical(null);
            InitializeGUI_EmbeddedFunction();
        }

        /// <summary>
        /// Child editors are closed before the base handling runs, so none outlives this form. The
        /// list is then cleared, so no closed editor stays recorded in it.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            Element.Show = false;
            foreach (Form ui in m_formsCreate)
                ui.Close();
            m_formsCreate.Clear();
            base.OnClosing(e);
        }

        #endregion Event On Controls

        #region Initialize GUI

        /// <summary>
        /// The header is refreshed under m_manual, so setting txtName does not count as a user
        /// edit.
        /// </summary>
        private void InitializeGUI_Header()
        {
            m_manual = true;
            txtName.Text = m_element.Desc;
            // An empty identity code is shown as "---" instead of leaving the box blank.
            if (!m_element.Ident.Code.IsEmpty())
                txtSerialNumber.Text = m_element.Ident.Code.ToText();
            else
                txtSerialNumber.Text = "---";
            SetTitle();
            m_manual = false;
        }
        /// <summary>
        /// A menu entry is enabled only when the owner's output configuration has items it can use.
        /// Commands need any physical or general output, estimation motion needs a Relay output,
        /// LED patterns need RGB or PWM, and on/off patterns need Led. Formulas follow the two LED
        /// entries: a configuration with only PWM outputs enables LED patterns and formulas but not
        /// on/off patterns.
        /// </summary>
        private void InitializeGUI_Menu()
        {
            btCommandList.Enabled = ((Physical)m_element.Owner.Output).HasItems() || ((General)m_element.Owner.OutputGeneral).HasItems();
            btEstimationMotion.Enabled = ((Physical)m_element.Owner.Output).HasItems((byte)eOutputVariableType.Relay);
            btLedPatternList.Enabled = ((Physical)m_element.Owner.Output).HasItems((byte)eOutputVariableType.RGB) ||
                                       ((Physical)m_element.Owner.Output).HasItems((byte)eOutputVariableType.PWM);
            btLedOnOffPatternList.Enabled = ((Physical)m_element.Owner.Output).HasItems((byte)eOutputVariableType.Led);
            btFormulaList.Enabled = btLedPatternList.Enabled || btLedOnOffPatternList.Enabled;
        }

        /// <summary>
        /// The title is the Module_i label filled with the module description, and the icon comes
        /// from the owner's image.
        /// </summary>
        private void SetTitle()
        {
            Text = Global.Instance.DefineLabels.GetValue(ID_Label.Module_i, m_element.Desc);
            Icon = Global.Instance.GetIcon(m_element.Owner.Image);
        }
        #endregion Initialize GUI

        #region GUI Event
        /// <summary>
        /// Opens the context menu directly below the menu button by adding the button's height to
        /// its location.
        /// </summary>
        private void btMenu_Click(object sender, EventArgs e)
        {
            var point = GetLocationControl(btMenu, false);
            cMenu.Show(new Point(point.X, point.Y + btMenu.Height));
        }

        private void txtName_Leave(object sender, EventArgs e)
        {
            // Skipped while the form is filling the box itself. It is also skipped when the text
            // equals the stored name, so leaving the field unchanged triggers no save.
            if (m_manual) return;
            if (m_element.Desc == txtName.Text) return;
            // The module list may return a name other than the one typed for this module. Whatever
            // it returns is what gets stored and shown.
            string newName = Global.Instance.Project.Modules.GetName(txtName.Text, m_element);
            if (newName != txtName.Text)
            {
                // The adjusted name is written back under m_manual, so this handler does not treat
                // its own update as an edit.
                m_manual = true;
                txtName.Text = newName;
                m_manual = false;
            }
            m_element.Desc = newName;
            SetTitle();
            // The save and the Module_Changed broadcast come after the name is stored. This form
            // receives the broadcast as well and rebuilds its GUI with the new name.
            RaiseEventSave();
            RaiseEventAsync(eContext.Module_Changed, m_element);
        }

        #endregion GUI Event

        #region Initialize IO GUI
        /// <summary>
        /// Points the tree at the current module and rebuilds it. The flag set afterwards allows
        /// rebuilds on later dock-state changes.
        /// </summary>
        private void InitializeGUI_IO()
        {
            treeViewModule.Element = Element;
            treeViewModule.Initialize_GUI();
            m_initialize = true;
        }
        #endregion Initialize IO GUI

        #region IO GUI Event
        /// <summary>
        /// A null channel yields "---" in the group title and is passed on as null to the physical
        /// panel's Initialize.
        /// </summary>
        private void InitializeGUI_Physical(IChannel item)
        {
            // Set the label
            gbProperty.Text = Global.Instance.DefineLabels.GetValue(ID_Label.Propery_i, item != null ? item.ToString() : "---");
            physicalDriverAdvanced.Initialize(item);
        }
        /// <summary>
        /// Event generate when user select an object on the
        /// tree in the connections tab.
        /// It shows the physical driver parameters
        /// of the selected channel.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewModule_TreeNodeSelected(object sender, EventArgs e)
        {
            // The tree raises the event with the channel as sender. Any other sender becomes null,
            // which resets the panel to "---".
            IChannel item = sender as IChannel;
            InitializeGUI_Physical(item);
        }
        #endregion IO GUI Event

        #region Embedded Function

        /// <summary>
        /// The four switches are loaded under m_manual, so their CheckedChanged handlers neither
        /// write back nor save.
        /// </summary>
        private void InitializeGUI_EmbeddedFunction()
        {
            m_manual = true;
            ckCheckAlignmentConfiguration.Checked = m_element.EmbeddedFunction.CheckAlignmentConfiguration;
            ckDefaultConfiguration.Checked = m_element.EmbeddedFunction.DefaultConfiguration;
            ckMemory.Checked = m_element.EmbeddedFunction.Memory;
            ckKeepAlive.Checked = m_element.EmbeddedFunction.KeepAlive;
            m_manual = false;
        }

        /// <summary>
        /// The four handlers below share one shape. Each ignores programmatic changes, copies its
        /// box into the module's EmbeddedFunction and then requests a save.
        /// </summary>
        private void ckCheckAlignmentConfiguration_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            m_element.EmbeddedFunction.CheckAlignmentConfiguration = ckCheckAlignmentConfiguration.Checked;
            RaiseEventSave();
        }

        private void ckDefaultConfiguration_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            m_element.EmbeddedFunction.DefaultConfiguration = ckDefaultConfiguration.Checked;
            RaiseEventSave();
        }

        private void ckMemory_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            m_element.EmbeddedFunction.Memory = ckMemory.Checked;
            RaiseEventSave();
        }

        private void ckKeepAlive_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            m_element.EmbeddedFunction.KeepAlive = ckKeepAlive.Checked;
            RaiseEventSave();
        }

        #endregion Embedded Function

        /// <summary>
        /// Uses the shortcut-key text as a count badge: a count of 3 shows "(3)" beside the item,
        /// and 0 shows nothing.
        /// </summary>
        private void SetExtraInfo(ToolStripMenuItem control, int count)
        {
            if (count == 0)
                control.ShortcutKeyDisplayString = string.Empty;
            else
                control.ShortcutKeyDisplayString = string.Format("({0})", count);
        }

        /// <summary>
        /// Counts are recomputed every time the menu opens, so they include edits made in child
        /// editors since the last opening.
        /// </summary>
        private void cMenu_Opening(object sender, CancelEventArgs e)
        {
            SetExtraInfo(btOutgoingVar, m_element.VariablesOutgoing.Count);
            SetExtraInfo(btIncomingVarData, m_element.VariablesIncomingData.Count);
            SetExtraInfo(btIncomingVarNoData, m_element.VariablesIncomingNoData.Count);
            SetExtraInfo(btCommandList, m_element.Commands.Count);
            SetExtraInfo(btVariableCodeList, m_element.Variables.Count);
            SetExtraInfo(btPropositionList, m_element.Propositions.Count);
            SetExtraInfo(btExpressionList, m_element.Expressions.Count);
            SetExtraInfo(btFormulaList, m_element.FormulaList.Count);
            SetExtraInfo(btLedOnOffPatternList, m_element.LedOnOffPatterns.Count);
            SetExtraInfo(btLedPatternList, m_element.LedPatterns.Count);
            SetExtraInfo(btEstimationMotion, m_element.ServiceVariables.EstimationMotionList.Count);
            SetExtraInfo(btTemporalConditions, m_element.ServiceVariables.TemporalConditionList.Count);
        }

        /// <summary>
        /// Each menu click passes one TypeForm value to ShowChildForm, the same path a Show_Form
        /// broadcast takes.
        /// </summary>
        private void btOutgoingVar_Click(object sender, EventArgs e)
        {
            ShowChildForm((int)TypeForm.Outgoing);
        }

        private void btIncomingVarData_Click(object sender, EventArgs e)
        {
            ShowChildForm((int)TypeForm.Incoming_Data);
        }

        private void btIncomingVarNoData_Click(object sender, EventArgs e)
        {
            ShowChildForm((int)TypeForm.Incoming_NoData);
        }

        private void btCommandList_Click(object sender, EventArgs e)
        {
            ShowChildForm((int)TypeForm.Command);
        }

        private void btVariableCodeList_Click(object sender, EventArgs e)
        {
            ShowChildForm((int)TypeForm.Variables);
        }

        private void btPropositionList_Click(object sender, EventArgs e)
        {
            ShowChildForm((int)TypeForm.Proposition);
        }

        private void btExpressionList_Click(object sender, EventArgs e)
        {
            ShowChildForm((int)TypeForm.Expression);
        }

        private void btFormulaList_Click(object sender, EventArgs e)
        {
            ShowChildForm((int)TypeForm.Formulas);
        }

        private void btLedOnOffPatternList_Click(object sender, EventArgs e)
        {
            ShowChildForm((int)TypeForm.LedOnOffPattern);
        }

        private void btLedPatternList_Click(object sender, EventArgs e)
        {
            ShowChildForm((int)TypeForm.LedPattern);
        }
        
    

        private void btEstimationMotion_Click(object sender, EventArgs e)
        {
            ShowChildForm((int)TypeForm.EstimationMotion);
        }

        private void btTemporalConditions_Click(object sender, EventArgs e)
        {
            ShowChildForm((int)TypeForm.TemporalConditions);
        }


    }
}
