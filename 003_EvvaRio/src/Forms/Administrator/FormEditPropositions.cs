/*
 * Edits the Proposition elements of the current Module in a list-and-detail form built on
 * FormBaseListModule. Selecting a row puts a Proposition from the row's Tag into m_element.
 * OnDetailUpdate then loads it into the controls with m_manual set, so the change handlers ignore
 * those updates. After that, each user edit runs OnHistoryDo, writes into m_element and refreshes
 * the buttons. The operand count (2 or 3), the first operator and the hysteresis mode decide which
 * operator choices, operand types, captions and trigger controls appear; InitializeComboBoxs,
 * UpDateStatusComboBox, SetTitle and UpDateStatusControl carry this out. New, add and delete go
 * through Module.Propositions, then request a save and a refresh of the condition list.
 */
#region Using directives

using DataSourceChange.Data;
using EvvaRio.FormBase;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using ObvaRo.Enum;
using RendaLia.Data;
using Language.Data;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using static ObvaRo.Enum.Tables;
using EvvaRio.CustomControls;

#endregion Using directives

namespace EvvaRio.Forms.Administrator
{
    public class FormEditPropositions : FormBaseListModule
    {
        #region Members

        /// <summary>
        /// m_element is the proposition being edited: a Copy of the selected row's Tag, or a fresh
        /// one from OnBtNew, and every handler writes into it. m_elementOld is read and set only
        /// through GetElementOld and SetElementOld.
        /// </summary>
        private Proposition m_element, m_elementOld;

        #endregion Members

        public FormEditPropositions()
        {
            InitializeComponent();
        }

        #region Inherited Methods

        // Language
        protected override LanguageElement[] OnGetLanguageElements()
        {
            // The lbOp1 to lbOp3 captions are also rewritten by SetTitle whenever the detail,
            // operator or hysteresis mode changes.
            return new LanguageElement[]{ 
            gbInfo, gbOperandi, lbDescription,
            lbTrigger, lbOp1, lbOp2, lbOp3
            };
        }
        #endregion Inherited Methods

        #region Methods

        // Initialize

        protected override void OnLoad(EventArgs e)
        {
            // If no element is selected yet, this fills only the trigger and hysteresis-mode
            // lists. The operator lists are filled later by OnDetailUpdate, once m_element exists.
            InitializeComboBoxs();
            base.OnLoad(e);
        }

        /// <summary>
        /// A new array is built on each get. Index n matches m_element.OperatorList[n].
        /// </summary>
        private MetroFramework.Controls.MetroComboBox[] CtrlOperatorArray
        {
            get { return new MetroFramework.Controls.MetroComboBox[] { cbOperator0, cbOperator1 }; }
        }

        private void InitializeComboBoxs()
        {
            // Both operator lists are cleared first. A NOperand other than 2 or 3 leaves
            // cbOperator0 with no list, and cbOperator1 gets its list either way.
            cbOperator0.DataSource = null;
            cbOperator1.DataSource = null;

            if (m_element != null)
            {
                // Hysteresis is offered only with three operands, and Delta and Delta2
                // only with two. The second operator never offers any of the three.
                if (m_element.NOperand == 2)
                    cbOperator0.DataSource = OperatorsPropDefine.ItemsExclude(eOperatorProp.Hysteresis);
                if (m_element.NOperand == 3)
                    cbOperator0.DataSource = OperatorsPropDefine.ItemsExclude(eOperatorProp.Delta, eOperatorProp.Delta2);
                cbOperator1.DataSource = OperatorsPropDefine.ItemsExclude(eOperatorProp.Delta, eOperatorProp.Delta2, eOperatorProp.Hysteresis);
            }
            else
            {
                cbTrigger.DataSource = TriggerDefine;
                cbHysteresisMode.DataSource = HysteresyModeDefine;
            }
        }

        // Initialize controls
        protected override void OnInitializeControls()
        {
        }

        /// <summary>
        /// In both arrays, index n lines up with m_element.OperandoList[n] and with the caption
        /// Op{n+1}.
        /// </summary>
        private Label[] CtrlOperandLabelArray { get { return new Label[] { lbOp1, lbOp2, lbOp3 }; } }
        private OperandoPropCtrl[] CtrlOperandArray
        { get { return new OperandoPropCtrl[] { operandoCtrl1, operandoCtrl2, operandoCtrl3 }; } }

        /// <summary>
        /// Reads m_element without a null check; callers reach it only after OnDetailUpdate has
        /// returned early on null. Example: two operands with Delta show the trigger combo,
        /// operands 1 and 2, operator combo 0 only, and Extra false.
        /// </summary>
        private void UpDateStatusControl()
        {
            // The trigger row shows only for two operands whose first operator is Delta or
            // Delta2. Delta2 uses the checkbox; the other operators use the combo.
            pnlTrigger.Visible = lbTrigger.Visible = m_element.NOperand == 2 && ((eOperatorProp)m_element.OperatorList[0] == eOperatorProp.Delta || (eOperatorProp)m_element.OperatorList[0] == eOperatorProp.Delta2);
            cbTrigger.Visible = (eOperatorProp)m_element.OperatorList[0] != eOperatorProp.Delta2;
            ckTrigger.Visible = (eOperatorProp)m_element.OperatorList[0] == eOperatorProp.Delta2;
            cbHysteresisMode.Visible = (eOperatorProp)m_element.OperatorList[0] == eOperatorProp.Hysteresis;
            for (int n = 0; n < CtrlOperandArray.Length; n++)
            {
                CtrlOperandArray[n].Visible = n < m_element.NOperand;
                // With three operands Extra ends false. With two, the check below overrides it:
                // true unless the first operator is Delta or Delta2.
                CtrlOperandArray[n].Extra = !cbHysteresisMode.Visible && m_element.NOperand == 2;
                CtrlOperandLabelArray[n].Visible = CtrlOperandArray[n].Visible;
                if (m_element.NOperand == 2)
                    CtrlOperandArray[n].Extra = (eOperatorProp)m_element.OperatorList[0] != eOperatorProp.Delta && (eOperatorProp)m_element.OperatorList[0] != eOperatorProp.Delta2;
            }
            // Operator combo n shows only when n < NOperand - 1. With two operands that is combo 0
            // only; with three it is both.
            for (int n = 0; n < CtrlOperatorArray.Length; n++)
                CtrlOperatorArray[n].Visible = n < m_element.NOperand - 1;
            // With three operands under Hysteresis, the third operand belongs to the hysteresis
            // mode, so the second operator is hidden.
            if (m_element.NOperand == 3)
                CtrlOperatorArray[1].Visible = (eOperatorProp)m_element.OperatorList[0] != eOperatorProp.Hysteresis;
            // The equation is rebuilt last, after all visibility changes.
            UpDateEquation();
        }

        private void UpDateEquation()
        {
            // txtEquation is read-only, so this text is only a preview of ToEquation.
            txtEquation.Text = m_element.ToEquation();
        }

        private void UpDateStatusComboBox()
        {
            // Operand 1 is forced to Variable_Code for Delta or Delta2 with two operands and for
            // Hysteresis with three. Every other case uses TOT (any type).
            if ((m_element.NOperand == 2 && (eOperatorProp)m_element.OperatorList[0] == eOperatorProp.Delta) ||
                (m_element.NOperand == 2 && (eOperatorProp)m_element.OperatorList[0] == eOperatorProp.Delta2) ||
                (m_element.NOperand == 3 && (eOperatorProp)m_element.OperatorList[0] == eOperatorProp.Hysteresis))
                CtrlOperandArray[0].ForceTo(eTypeOperando.Variable_Code);
            else CtrlOperandArray[0].ForceTo(eTypeOperando.TOT);
            // Outside three-operand Hysteresis, operands 2 and 3 keep whatever type they had
            // before.
            UpDateStatusComboBoxHysteresis();
        }

        private void UpDateStatusComboBoxHysteresis()
        {
            // Operands 2 and 3 start as TOT (any type), and the mode then turns one into a number.
            // Mode_1 numbers operand 2, the Mode_2 and Mode_3 number operand 3, and
            // Mode_0 keeps both as TOT (any type).
            if (m_element.NOperand == 3 && (eOperatorProp)m_element.OperatorList[0] == eOperatorProp.Hysteresis)
            {
                // Resetting both to TOT before the switch means a change from Mode_1 to Mode_2
                // does not leave operand 2 stuck as Const.
                CtrlOperandArray[1].ForceTo(eTypeOperando.TOT);
                CtrlOperandArray[2].ForceTo(eTypeOperando.TOT);

                switch (m_element.HysteresisMode)
                {
                    case eHysteresis.Mode_1: CtrlOperandArray[1].ForceTo(eTypeOperando.Const); break;
                    case eHysteresis.Mode_2: CtrlOperandArray[2].ForceTo(eTypeOperando.Const); break;
                    case eHysteresis.Mode_3: CtrlOperandArray[2].ForceTo(eTypeOperando.Const); break;
                }
            }
        }

        // Events
        // Desc
        private void txtDesc_TextChanged(object sender, EventArgs e)
        {
            // OnDetailUpdate sets m_manual while it fills the controls, so this handler and the
            // others below skip history and element writes for those updates.
            if (m_manual) return;
            OnHistoryDo();
            // The stored text is trimmed, but CheckDetail compares the raw box text with the
            // default label.
            m_element.Desc = txtDesc.Text.Trim();
            SetButtonsStatus();
        }
        // number Op
        private void txtNOperand_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            OnHistoryDo();
            // The spinner's Minimum 2 and Maximum 3 keep this cast in range. After Initialize,
            // OnDetailUpdate rebuilds all controls, because the operator lists and visibility
            // depend on the count.
            m_element.NOperand = (byte)txtNOperand.Value;
            m_element.Initialize();
            OnDetailUpdate();
            SetButtonsStatus();
        }

        /// <summary>
        /// Shared by both operator combos. Only the visible combo that raised the event writes its
        /// choice into the matching OperatorList slot.
        /// </summary>
        private void cbOperator_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual) return;
            OnHistoryDo();
            for (int n = 0; n < CtrlOperatorArray.Length; n++)
            {
                MetroFramework.Controls.MetroComboBox ctrl = CtrlOperatorArray[n];
                if (ctrl.Visible)
                    if (ctrl == sender)
                        m_element.OperatorList[n] = (eOperatorProp)OperatorsPropDefine.GetValue(ctrl.SelectedItem);
            }
            // Captions are refreshed before operand types and visibility, because they depend on
            // the new first operator.
            for (int n = 0; n < CtrlOperandLabelArray.Length; n++)
                SetTitle(m_element.OperatorList[0], n, m_element.HysteresisMode);
            UpDateStatusComboBox();
            SetButtonsStatus();
            UpDateStatusControl();
        }

        private void cbHysteresisMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual) return;
            OnHistoryDo();
            // A mode change affects the captions of operands 2 and 3 and which of them is forced
            // to Const, so the same refresh chain runs as for an operator change.
            m_element.HysteresisMode = (eHysteresis)HysteresyModeDefine.GetValue(cbHysteresisMode.SelectedItem);
            for (int n = 0; n < CtrlOperandLabelArray.Length; n++)
                SetTitle(m_element.OperatorList[0], n, m_element.HysteresisMode);
            UpDateStatusComboBox();
            SetButtonsStatus();
            UpDateStatusControl();
        }

        /// <summary>
        /// Every label is reset to OpN first. Only indexes 1 and 2 get special captions, taken from
        /// the first operator and, for Hysteresis, the mode in extra.
        /// </summary>
        public void SetTitle(eOperatorProp type, int index, object extra = null)
        {
            // Example: index 0 always ends as "Op1". For Delta, index 1 becomes "Value ∆" and
            // index 2 stays "Op3".
            CtrlOperandLabelArray[index].Text = string.Format("Op{0}", index + 1);
            if (type == eOperatorProp.Delta && index == 1)
                CtrlOperandLabelArray[index].Text = string.Format("Value ∆", index);
            if (type == eOperatorProp.Delta2 && index == 1)
                CtrlOperandLabelArray[index].Text = string.Format("Value ↑", index);
            if (type == eOperatorProp.Hysteresis && index == 1)
            {
                // extra is unboxed to eHysteresis, so a Hysteresis call with a null extra throws.
                eHysteresis hye = (eHysteresis)extra;
                // A mode outside Mode_0 to Mode_3 leaves this caption empty.
                string str = string.Empty;
                switch (hye)
                {
                    case eHysteresis.Mode_0: str = "Value Inf."; break;
                    case eHysteresis.Mode_1: str = "Hysteresis"; break;
                    case eHysteresis.Mode_2: str = "Value Min"; break;
                    case eHysteresis.Mode_3: str = "Value Cent."; break;
                }
                CtrlOperandLabelArray[index].Text = string.Format(str, index);
            }
            if (type == eOperatorProp.Hysteresis && index == 2)
            {
                // The same unboxing as for index 1 applies here, so extra must hold an
                // eHysteresis.
                eHysteresis hye = (eHysteresis)extra;
                string str = string.Empty;
                switch (hye)
                {
                    case eHysteresis.Mode_0: str = "Value Max"; break;
                    case eHysteresis.Mode_1: str = "Value Max"; break;
                    case eHysteresis.Mode_2: str = "Hysteresis"; break;
                    case eHysteresis.Mode_3: str = "Hysteresis"; break;
                }
                CtrlOperandLabelArray[index].Text = string.Format(str, index);
            }
        }

        private void operandoCtrl_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            // Operand edits write nothing to m_element in this handler. Only the history, the
            // buttons and the equation preview are refreshed.
            OnHistoryDo();
            SetButtonsStatus();
            UpDateEquation();
        }

        private void cbTrigger_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual) return;
            OnHistoryDo();
            // Used when the first operator is Delta, which shows the combo.
            m_element.Trigger = (eTrigger)TriggerDefine.GetValue(cbTrigger.SelectedItem);
            SetButtonsStatus();
        }

        private void ckTrigger_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            OnHistoryDo();
            // Used when the first operator is Delta2, which shows this checkbox instead of the
            // combo.
            m_element.TriggerBool = ckTrigger.Checked;
            SetButtonsStatus();
        }

        protected override void OnSelectionElement(DataGridViewRow row)
        {
            if (row == null)
            {
                // With no row, m_element is cleared, and OnDetailUpdate then hides the operand
                // table.
                m_element = null;
                return;
            }
            else m_element = Copy<Proposition>(row.Tag);

        }

        protected override void OnDetailUpdate()
        {
            base.OnDetailUpdate();

            if (m_element == null)
            {
                tlpOperandi.Visible = false;
                return;
            }
            else tlpOperandi.Visible = true;

            // Every control set below would otherwise fire its change handler and record history.
            // m_manual is cleared only at the end of the method.
            m_manual = true;
            txtDesc.Text = m_element.Desc;
            txtDesc.SelectAll();
            txtDesc.Focus();
            txtNOperand.Value = m_element.NOperand;
            // Runs after NOperand is loaded, because the choices in cbOperator0 depend on it.
            InitializeComboBoxs();
            for (int n = 0; n < CtrlOperatorArray.Length; n++)
                CtrlOperatorArray[n].SelectedItem = OperatorsPropDefine.GetItem(m_element.OperatorList[n]);
            // Operand 1's forced type is applied before the operands are loaded, and
            // UpDateStatusComboBox runs again after all selections are set.
            UpDateStatusComboBox();
            for (int n = 0; n < CtrlOperandArray.Length; n++)
            {
                CtrlOperandArray[n].SetElement(m_element.OperandoList[n], Module);
                SetTitle(m_element.OperatorList[0], n, m_element.HysteresisMode);
            }

            // The hysteresis mode and trigger are selected even when their controls end up hidden.
            cbHysteresisMode.SelectedItem = HysteresyModeDefine.GetItem(m_element.HysteresisMode);
            cbTrigger.SelectedItem = TriggerDefine.GetItem(m_element.Trigger);
            ckTrigger.Checked = m_element.TriggerBool;
            UpDateStatusComboBox();
            UpDateStatusControl();
            m_manual = false;
        }

        protected override void OnInitializeButtons()
        {
            base.OnInitializeButtons();
            // Undo and redo buttons are hidden in this form.
            btUndo.Visible = btRedo.Visible = false;
        }

        protected override void OnInitializeColumns()
        {
            // The list gets one extra numeric column, titled with the CH_nOperando label.
            DataGridViewColumn clnInstance = CreateColumnNumber(Global.Instance.DefineLabels.GetValue(RendaLia.ID_Label.CH_nOperando));
            lw_elements.Columns.Add(clnInstance);
        }

        protected override ObvaRo.Data.BaseDataList Elements
        {
            // The grid is built from the current Module's proposition list.
            get { return Module.Propositions.GetBaseList(); }
        }

        protected override bool CheckDetail()
        {
            // Desc Default
            if (txtDesc.Text == Global.Instance.DefineLabels.GetValue(RendaLia.ID_Label.NEW_PROPOSITION))
            {
                txtDesc.SelectAll();
                txtDesc.Focus();
                return false;
            }

            // Hidden operands are skipped, for example operand 3 when NOperand is 2, so their
            // content never blocks saving.
            foreach (OperandoPropCtrl ctrl in CtrlOperandArray)
                if (ctrl.Visible)
                    if (!ctrl.IsCompiled())
                    {
                        ctrl.Focus();
                        return false;
                    }
            return true;
        }

        protected override void OnBtNew()
        {
            m_element = new Proposition();
            // The description starts as the default label, so CheckDetail rejects the element
            // until the user changes the text.
            m_element.Desc = Global.Instance.DefineLabels.GetValue(RendaLia.ID_Label.NEW_PROPOSITION);
            m_element.Parent = Module;
            txtDesc.SelectAll();
            txtDesc.Focus();
        }

        protected override void OnAddElement(BaseData element)
        {
            // After the add, a save is requested and the condition list is told to refresh for
            // this Module.
            Module.Propositions.AddElement((Proposition)element, true);
            RaiseEventSave();
            RaiseEvent((Context)eContext.Refresh_ConditionList, new object[] { Module });
        }

        protected override void OnBtDelete()
        {
            // After the delete, OnBtNew leaves a fresh proposition in m_element, so the detail
            // never points at the removed one.
            Module.Propositions.DeleteElement(m_element);
            OnBtNew();
            RaiseEventSave();
            RaiseEvent((Context)eContext.Refresh_ConditionList, new object[] { Module });
        }

        // -----------------------
        // Get/Set Element
        // -----------------------
        protected override BaseData GetElement()
        {
            return m_element;
        }

        protected override BaseData GetElementOld()
        {
            return m_elementOld;
        }

        protected override void SetElement(BaseData value)
        {
            m_element = (Proposition)value;
        }

        protected override void SetElementOld(BaseData value)
        {
            m_elementOld = (Proposition)value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Form Elements
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbInfo = new MetroFramework.Controls.MetroGroupBox();
            this.scMain = new MetroFramework.Controls.MetroSplitContainer();
            this.gbOperandi = new MetroFramework.Controls.MetroGroupBox();
            this.tlpOperandi = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.pnlTrigger = new System.Windows.Forms.FlowLayoutPanel();
            this.cbTrigger = new EvvaRio.CustomControls.ComboBoxBase();
            this.ckTrigger = new MetroFramework.Controls.MetroCheckBox();
            this.operandoCtrl1 = new EvvaRio.CustomControls.OperandoPropCtrl();
            this.operandoCtrl3 = new EvvaRio.CustomControls.OperandoPropCtrl();
            this.operandoCtrl2 = new EvvaRio.CustomControls.OperandoPropCtrl();
            this.pnlOperator1 = new System.Windows.Forms.FlowLayoutPanel();
            this.cbOperator1 = new EvvaRio.CustomControls.ComboBoxBase();
            this.lbTrigger = new MetroFramework.Controls.MetroLabel();
            this.lbOp1 = new MetroFramework.Controls.MetroLabel();
            this.lbOp2 = new MetroFramework.Controls.MetroLabel();
            this.lbOp3 = new MetroFramework.Controls.MetroLabel();
            this.pnlOperator0 = new System.Windows.Forms.FlowLayoutPanel();
            this.cbOperator0 = new EvvaRio.CustomControls.ComboBoxBase();
            this.cbHysteresisMode = new EvvaRio.CustomControls.ComboBoxBase();
            this.metroDBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.nOperand = new MetroFramework.Controls.MetroLabel();
            this.lbDescription = new MetroFramework.Controls.MetroLabel();
            this.txtDesc = new MetroFramework.Controls.MetroTextBox();
            this.txtNOperand = new MetroFramework.Controls.MetroNumericUpDown();
            this.txtEquation = new MetroFramework.Controls.MetroTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_main)).BeginInit();
            this.splitContainer_main.Panel2.SuspendLayout();
            this.splitContainer_main.SuspendLayout();
            this.panel_control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.gbInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.gbOperandi.SuspendLayout();
            this.tlpOperandi.SuspendLayout();
            this.pnlTrigger.SuspendLayout();
            this.pnlOperator1.SuspendLayout();
            this.pnlOperator0.SuspendLayout();
            this.metroDBLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNOperand)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer_main
            // 
            this.splitContainer_main.Size = new System.Drawing.Size(701, 357);
            this.splitContainer_main.SplitterDistance = 220;
            // 
            // panel_control
            // 
            this.panel_control.Controls.Add(this.gbInfo);
            this.panel_control.Size = new System.Drawing.Size(477, 326);
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.scMain);
            this.gbInfo.Controls.Add(this.txtEquation);
            this.gbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbInfo.Location = new System.Drawing.Point(0, 0);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Padding = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.gbInfo.Size = new System.Drawing.Size(477, 326);
            this.gbInfo.TabIndex = 0;
            this.gbInfo.TabStop = false;
            this.gbInfo.Text = "Info";
            this.gbInfo.UseStyleColors = true;
            // 
            // scMain
            // 
            this.scMain.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scMain.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.scMain.IsSplitterFixed = true;
            this.scMain.Location = new System.Drawing.Point(3, 20);
            this.scMain.Name = "scMain";
            this.scMain.Panel1Collapsed = true;
            this.scMain.Panel2.Controls.Add(this.gbOperandi);
            this.scMain.Panel2.Controls.Add(this.metroDBLayoutPanel1);
            this.scMain.Size = new System.Drawing.Size(471, 282);
            this.scMain.SplitterDistance = 156;
            this.scMain.TabIndex = 3;
            this.scMain.UseSelectable = true;
            // 
            // gbOperandi
            // 
            this.gbOperandi.Controls.Add(this.tlpOperandi);
            this.gbOperandi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbOperandi.Location = new System.Drawing.Point(0, 49);
            this.gbOperandi.Name = "gbOperandi";
            this.gbOperandi.Padding = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.gbOperandi.Size = new System.Drawing.Size(471, 233);
            this.gbOperandi.TabIndex = 0;
            this.gbOperandi.TabStop = false;
            this.gbOperandi.Text = "Operandi";
            this.gbOperandi.UseStyleColors = true;
            // 
            // tlpOperandi
            // 
            this.tlpOperandi.ColumnCount = 2;
            this.tlpOperandi.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpOperandi.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpOperandi.Controls.Add(this.pnlTrigger, 1, 1);
            this.tlpOperandi.Controls.Add(this.operandoCtrl1, 1, 2);
            this.tlpOperandi.Controls.Add(this.operandoCtrl3, 1, 6);
            this.tlpOperandi.Controls.Add(this.operandoCtrl2, 1, 4);
            this.tlpOperandi.Controls.Add(this.pnlOperator1, 1, 5);
            this.tlpOperandi.Controls.Add(this.lbTrigger, 0, 1);
            this.tlpOperandi.Controls.Add(this.lbOp1, 0, 2);
            this.tlpOperandi.Controls.Add(this.lbOp2, 0, 4);
            this.tlpOperandi.Controls.Add(this.lbOp3, 0, 6);
            this.tlpOperandi.Controls.Add(this.pnlOperator0, 1, 3);
            this.tlpOperandi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpOperandi.Location = new System.Drawing.Point(3, 20);
            this.tlpOperandi.Name = "tlpOperandi";
            this.tlpOperandi.RowCount = 8;
            this.tlpOperandi.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpOperandi.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpOperandi.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpOperandi.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpOperandi.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpOperandi.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpOperandi.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpOperandi.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpOperandi.Size = new System.Drawing.Size(465, 210);
            this.tlpOperandi.TabIndex = 0;
            this.tlpOperandi.Visible = false;
            // 
            // pnlTrigger
            // 
            this.pnlTrigger.AutoSize = true;
            this.pnlTrigger.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlTrigger.BackColor = System.Drawing.Color.Transparent;
            this.pnlTrigger.Controls.Add(this.cbTrigger);
            this.pnlTrigger.Controls.Add(this.ckTrigger);
            this.pnlTrigger.Location = new System.Drawing.Point(57, 0);
            this.pnlTrigger.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.pnlTrigger.Name = "pnlTrigger";
            this.pnlTrigger.Size = new System.Drawing.Size(334, 35);
            this.pnlTrigger.TabIndex = 129;
            this.pnlTrigger.WrapContents = false;
            // 
            // cbTrigger
            // 
            this.cbTrigger.FormattingEnabled = true;
            this.cbTrigger.ImageItem = false;
            this.cbTrigger.ImageList = null;
            this.cbTrigger.ItemHeight = 23;
            this.cbTrigger.Location = new System.Drawing.Point(3, 3);
            this.cbTrigger.Name = "cbTrigger";
            this.cbTrigger.Nullable = false;
            this.cbTrigger.Size = new System.Drawing.Size(252, 29);
            this.cbTrigger.TabIndex = 0;
            this.cbTrigger.UseSelectable = true;
            this.cbTrigger.SelectionChangeCommitted += new System.EventHandler(this.cbTrigger_SelectionChangeCommitted);
            // 
            // ckTrigger
            // 
            this.ckTrigger.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ckTrigger.AutoSize = true;
            this.ckTrigger.Location = new System.Drawing.Point(260, 10);
            this.ckTrigger.Margin = new System.Windows.Forms.Padding(2, 3, 3, 3);
            this.ckTrigger.Name = "ckTrigger";
            this.ckTrigger.Size = new System.Drawing.Size(71, 15);
            this.ckTrigger.TabIndex = 0;
            this.ckTrigger.Text = "No equal";
            this.ckTrigger.UseSelectable = true;
            this.ckTrigger.CheckedChanged += new System.EventHandler(this.ckTrigger_CheckedChanged);
            // 
            // operandoCtrl1
            // 
            this.operandoCtrl1.AutoSize = true;
            this.operandoCtrl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.operandoCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.operandoCtrl1.Extra = true;
            this.operandoCtrl1.Location = new System.Drawing.Point(59, 38);
            this.operandoCtrl1.Name = "operandoCtrl1";
            this.operandoCtrl1.Size = new System.Drawing.Size(403, 29);
            this.operandoCtrl1.TabIndex = 0;
            this.operandoCtrl1.UseSelectable = true;
            this.operandoCtrl1.ValueChanged += new System.EventHandler(this.operandoCtrl_ValueChanged);
            // 
            // operandoCtrl3
            // 
            this.operandoCtrl3.AutoSize = true;
            this.operandoCtrl3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.operandoCtrl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.operandoCtrl3.Extra = true;
            this.operandoCtrl3.Location = new System.Drawing.Point(59, 178);
            this.operandoCtrl3.Name = "operandoCtrl3";
            this.operandoCtrl3.Size = new System.Drawing.Size(403, 29);
            this.operandoCtrl3.TabIndex = 2;
            this.operandoCtrl3.UseSelectable = true;
            this.operandoCtrl3.ValueChanged += new System.EventHandler(this.operandoCtrl_ValueChanged);
            // 
            // operandoCtrl2
            // 
            this.operandoCtrl2.AutoSize = true;
            this.operandoCtrl2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.operandoCtrl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.operandoCtrl2.Extra = true;
            this.operandoCtrl2.Location = new System.Drawing.Point(59, 108);
            this.operandoCtrl2.Name = "operandoCtrl2";
            this.operandoCtrl2.Size = new System.Drawing.Size(403, 29);
            this.operandoCtrl2.TabIndex = 1;
            this.operandoCtrl2.UseSelectable = true;
            this.operandoCtrl2.ValueChanged += new System.EventHandler(this.operandoCtrl_ValueChanged);
            // 
            // pnlOperator1
            // 
            this.pnlOperator1.AutoSize = true;
            this.pnlOperator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlOperator1.BackColor = System.Drawing.Color.Transparent;
            this.pnlOperator1.Controls.Add(this.cbOperator1);
            this.pnlOperator1.Location = new System.Drawing.Point(57, 140);
            this.pnlOperator1.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.pnlOperator1.Name = "pnlOperator1";
            this.pnlOperator1.Size = new System.Drawing.Size(158, 35);
            this.pnlOperator1.TabIndex = 129;
            this.pnlOperator1.WrapContents = false;
            // 
            // cbOperator1
            // 
            this.cbOperator1.FormattingEnabled = true;
            this.cbOperator1.ImageItem = false;
            this.cbOperator1.ImageList = null;
            this.cbOperator1.ItemHeight = 23;
            this.cbOperator1.Location = new System.Drawing.Point(3, 3);
            this.cbOperator1.Name = "cbOperator1";
            this.cbOperator1.Nullable = false;
            this.cbOperator1.Size = new System.Drawing.Size(152, 29);
            this.cbOperator1.TabIndex = 1;
            this.cbOperator1.UseSelectable = true;
            this.cbOperator1.SelectionChangeCommitted += new System.EventHandler(this.cbOperator_SelectionChangeCommitted);
            // 
            // lbTrigger
            // 
            this.lbTrigger.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbTrigger.AutoSize = true;
            this.lbTrigger.Location = new System.Drawing.Point(3, 8);
            this.lbTrigger.Name = "lbTrigger";
            this.lbTrigger.Size = new System.Drawing.Size(50, 19);
            this.lbTrigger.TabIndex = 3;
            this.lbTrigger.Text = "Trigger";
            this.lbTrigger.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbOp1
            // 
            this.lbOp1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbOp1.AutoSize = true;
            this.lbOp1.Location = new System.Drawing.Point(3, 43);
            this.lbOp1.Name = "lbOp1";
            this.lbOp1.Size = new System.Drawing.Size(33, 19);
            this.lbOp1.TabIndex = 3;
            this.lbOp1.Text = "Op1";
            this.lbOp1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbOp2
            // 
            this.lbOp2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbOp2.AutoSize = true;
            this.lbOp2.Location = new System.Drawing.Point(3, 113);
            this.lbOp2.Name = "lbOp2";
            this.lbOp2.Size = new System.Drawing.Size(35, 19);
            this.lbOp2.TabIndex = 3;
            this.lbOp2.Text = "Op2";
            this.lbOp2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbOp3
            // 
            this.lbOp3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbOp3.AutoSize = true;
            this.lbOp3.Location = new System.Drawing.Point(3, 183);
            this.lbOp3.Name = "lbOp3";
            this.lbOp3.Size = new System.Drawing.Size(35, 19);
            this.lbOp3.TabIndex = 3;
            this.lbOp3.Text = "Op3";
            this.lbOp3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlOperator0
            // 
            this.pnlOperator0.AutoSize = true;
            this.pnlOperator0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlOperator0.Controls.Add(this.cbOperator0);
            this.pnlOperator0.Controls.Add(this.cbHysteresisMode);
            this.pnlOperator0.Location = new System.Drawing.Point(57, 70);
            this.pnlOperator0.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.pnlOperator0.Name = "pnlOperator0";
            this.pnlOperator0.Size = new System.Drawing.Size(337, 35);
            this.pnlOperator0.TabIndex = 5;
            this.pnlOperator0.WrapContents = false;
            // 
            // cbOperator0
            // 
            this.cbOperator0.FormattingEnabled = true;
            this.cbOperator0.ImageItem = false;
            this.cbOperator0.ImageList = null;
            this.cbOperator0.ItemHeight = 23;
            this.cbOperator0.Location = new System.Drawing.Point(3, 3);
            this.cbOperator0.Name = "cbOperator0";
            this.cbOperator0.Nullable = false;
            this.cbOperator0.Size = new System.Drawing.Size(152, 29);
            this.cbOperator0.TabIndex = 0;
            this.cbOperator0.UseSelectable = true;
            this.cbOperator0.SelectionChangeCommitted += new System.EventHandler(this.cbOperator_SelectionChangeCommitted);
            // 
            // cbHysteresisMode
            // 
            this.cbHysteresisMode.FormattingEnabled = true;
            this.cbHysteresisMode.ImageItem = false;
            this.cbHysteresisMode.ImageList = null;
            this.cbHysteresisMode.ItemHeight = 23;
            this.cbHysteresisMode.Location = new System.Drawing.Point(158, 3);
            this.cbHysteresisMode.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.cbHysteresisMode.Name = "cbHysteresisMode";
            this.cbHysteresisMode.Nullable = false;
            this.cbHysteresisMode.Size = new System.Drawing.Size(176, 29);
            this.cbHysteresisMode.TabIndex = 2;
            this.cbHysteresisMode.UseSelectable = true;
            this.cbHysteresisMode.SelectionChangeCommitted += new System.EventHandler(this.cbHysteresisMode_SelectionChangeCommitted);
            // 
            // metroDBLayoutPanel1
            // 
            this.metroDBLayoutPanel1.AutoSize = true;
            this.metroDBLayoutPanel1.ColumnCount = 2;
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.metroDBLayoutPanel1.Controls.Add(this.nOperand, 1, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.lbDescription, 0, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.txtDesc, 0, 1);
            this.metroDBLayoutPanel1.Controls.Add(this.txtNOperand, 1, 1);
            this.metroDBLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroDBLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroDBLayoutPanel1.Name = "metroDBLayoutPanel1";
            this.metroDBLayoutPanel1.RowCount = 2;
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.metroDBLayoutPanel1.Size = new System.Drawing.Size(471, 49);
            this.metroDBLayoutPanel1.TabIndex = 0;
            // 
            // nOperand
            // 
            this.nOperand.AutoSize = true;
            this.nOperand.Location = new System.Drawing.Point(374, 0);
            this.nOperand.Name = "nOperand";
            this.nOperand.Size = new System.Drawing.Size(74, 19);
            this.nOperand.TabIndex = 0;
            this.nOperand.Text = "n°Operand";
            // 
            // lbDescription
            // 
            this.lbDescription.AutoSize = true;
            this.lbDescription.Location = new System.Drawing.Point(3, 0);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(74, 19);
            this.lbDescription.TabIndex = 0;
            this.lbDescription.Text = "Description";
            // 
            // txtDesc
            // 
            this.txtDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDesc.Lines = new string[0];
            this.txtDesc.Location = new System.Drawing.Point(3, 22);
            this.txtDesc.MaxLength = 32767;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.PasswordChar = '\0';
            this.txtDesc.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDesc.SelectedText = "";
            this.txtDesc.Size = new System.Drawing.Size(365, 24);
            this.txtDesc.TabIndex = 0;
            this.txtDesc.UseSelectable = true;
            this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
            // 
            // txtNOperand
            // 
            this.txtNOperand.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.txtNOperand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNOperand.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtNOperand.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.txtNOperand.Location = new System.Drawing.Point(374, 21);
            this.txtNOperand.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.txtNOperand.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.txtNOperand.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.txtNOperand.Name = "txtNOperand";
            this.txtNOperand.Size = new System.Drawing.Size(94, 26);
            this.txtNOperand.TabIndex = 1;
            this.txtNOperand.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNOperand.UseSelectable = true;
            this.txtNOperand.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.txtNOperand.ValueChanged += new System.EventHandler(this.txtNOperand_ValueChanged);
            // 
            // txtEquation
            // 
            this.txtEquation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtEquation.Lines = new string[0];
            this.txtEquation.Location = new System.Drawing.Point(3, 302);
            this.txtEquation.MaxLength = 32767;
            this.txtEquation.Multiline = true;
            this.txtEquation.Name = "txtEquation";
            this.txtEquation.PasswordChar = '\0';
            this.txtEquation.ReadOnly = true;
            this.txtEquation.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtEquation.SelectedText = "";
            this.txtEquation.Size = new System.Drawing.Size(471, 21);
            this.txtEquation.TabIndex = 2;
            this.txtEquation.UseSelectable = true;
            // 
            // FormEditPropositions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(711, 427);
            this.Name = "FormEditPropositions";
            this.Tag = "List Proposition";
            this.Text = "List Proposition";
            this.splitContainer_main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_main)).EndInit();
            this.splitContainer_main.ResumeLayout(false);
            this.panel_control.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.gbInfo.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            this.scMain.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            this.scMain.ResumeLayout(false);
            this.gbOperandi.ResumeLayout(false);
            this.tlpOperandi.ResumeLayout(false);
            this.tlpOperandi.PerformLayout();
            this.pnlTrigger.ResumeLayout(false);
            this.pnlTrigger.PerformLayout();
            this.pnlOperator1.ResumeLayout(false);
            this.pnlOperator0.ResumeLayout(false);
            this.metroDBLayoutPanel1.ResumeLayout(false);
            this.metroDBLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNOperand)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Forms Items
        private MetroFramework.Controls.MetroGroupBox gbInfo;
        private MetroFramework.Controls.MetroLabel lbDescription;
        private MetroFramework.Controls.MetroTextBox txtDesc;
        private MetroFramework.Controls.MetroSplitContainer scMain;
        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;
        private MetroFramework.Controls.MetroGroupBox gbOperandi;
        private MetroFramework.Controls.MetroLabel nOperand;
        private ComboBoxBase cbOperator1;
        private ComboBoxBase cbOperator0;
        private System.Windows.Forms.DBLayoutPanel tlpOperandi;
        private OperandoPropCtrl operandoCtrl1;
        private OperandoPropCtrl operandoCtrl3;
        private OperandoPropCtrl operandoCtrl2;
        private MetroFramework.Controls.MetroTextBox txtEquation;
        private ComboBoxBase cbTrigger;
        private MetroFramework.Controls.MetroLabel lbTrigger;
        private MetroFramework.Controls.MetroLabel lbOp1;
        private MetroFramework.Controls.MetroLabel lbOp2;
        private MetroFramework.Controls.MetroLabel lbOp3;
        /// <summary>
        /// Limited to 2 to 3 and starts at 3. txtNOperand_ValueChanged casts its value to byte.
        /// </summary>
        private MetroFramework.Controls.MetroNumericUpDown txtNOperand;
        private MetroFramework.Controls.MetroCheckBox ckTrigger;
        /// <summary>
        /// Shown only when the first operator is Hysteresis. Its mode picks the captions and the
        /// Const operand.
        /// </summary>
        private ComboBoxBase cbHysteresisMode;
        private System.Windows.Forms.FlowLayoutPanel pnlTrigger;
        private System.Windows.Forms.FlowLayoutPanel pnlOperator1;
        private System.Windows.Forms.FlowLayoutPanel pnlOperator0;
        #endregion Forms Items

        #region Components

        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose(true).
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion Components
        #endregion Methods
    }
}
