/*
 * A wizard sub-panel edits one logic-function proposition: an operand picked from a context menu
 * of stimuli grouped by module, an operator combo, and a numeric value. The value's range,
 * decimals and unit come from the settings of the first operand's linked object. Edits go into an
 * InfoVariables working copy (Element), never straight into LogicFunction. OnConvertToInfoVariable
 * fills that copy from LogicFunction, OnConvertToClass writes it back, and OnBeforeSave raises an
 * async update event. After each edit InfoVariables.IsValid runs and its warning shows in the
 * orange label beside the icon.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DataSourceChange.Data;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using ObvaRo.Data.Project.Wizard;
using ObvaRo.Enum;
using static ObvaRo.Enum.Tables;
using ObvaRo.Interface;
using ObvaRo.Settings.Wizard;
using MetroFramework.Controls;
using RendaLia;
using ObvaRo.Tools;
using EvvaRio.Properties;
using Language.Data;
using LogicFunction = ObvaRo.Data.Project.LogicFunction;
using Operando = ObvaRo.Data.Project.LogicFunction.Operando;
using Control = System.Windows.Forms.Control;

namespace EvvaRio.Forms.Wizard.SubPanel
{
    public class SubPanelLogicFunctionProposition : SubPanelBase
    {

        #region Classes
        /// <summary>
        /// The working copy of the proposition that the panel edits; the base class creates it
        /// through GetInstance and compares it to detect changes.
        /// </summary>
        [Serializable]
        class InfoVariables : InfoVariablesBase
        {
            public InfoVariables()
            {
                // Both lists start empty because OnConvertToInfoVariable appends to them rather
                // than writing by index.
                OperandoList = new List<Operando>();
                OperatorList = new List<object>();
            }

            public List<Operando> OperandoList { get; set; }

            public List<object> OperatorList { get; set; }

            public bool Negate { get; set; }

            /// <summary>
            /// Only equality is meaningful: 0 when Negate, the operands and the operators all
            /// match, otherwise -1, never a positive value.
            /// </summary>
            protected override int OnCompareTo(object obj)
            {
                var base_ = obj as InfoVariables;
                if (base_.Negate == Negate && base_.OperandoList.AreListsEquals(OperandoList, true) && SharedMethods.AreListsEquals(base_.OperatorList, OperatorList))
                    return 0;

                return -1;
            }

            /// <summary>
            /// The first fault found sets message and returns false; on success message is left as
            /// the caller set it, so callers start it at MSG_NONE.
            /// </summary>
            public bool IsValid(LogicFunction logicFunction, ref ID_Message message)
            {
                foreach (var operando in OperandoList)
                {
                    //Error: vuoto
                    if (operando.IsEmpty())
                    {
                        message = ID_Message.MSG_WARNING_OPERANDO_EMPTY;
                        return false;
                    }

                    //Error: ricorsivo
                    if (Global.Instance.Project.WizardManager.CheckIsRecursive(logicFunction, operando))
                    {
                        message = ID_Message.MSG_WARNING_OPERANDO_RECURSIVE;
                        return false;
                    }
                }

                //Error: the channel x is used twice
                foreach (var operando1 in OperandoList)
                    foreach (var operando2 in OperandoList)
                        if (operando1 != operando2 && operando1.LikeTo(operando2))
                        {
                            message = ID_Message.MSG_WARNING_OPERANDO_SIMILAR;
                            return false;
                        }
                return true;
            }
        #endregion

        }

        #region Components
        private IContainer components;
        private DBLayoutPanel lpMain;
        private Label lbSubTitle;
        private Priletix.Controls.ImageLabel cbOp0;
        private CustomControls.ComboBoxBase cbO0;
        private MetroContextMenu cmOperando;
        private NumericUpDownEx nbValue1;
        private PictureBox pictureBox1;
        private Label lbMessage;
        /// <summary>
        /// Both tables are keyed by the clickable menu item and rebuilt with the menu, so a click
        /// can look up the channel and outgoing variable it stands for.
        /// </summary>
        private Dictionary<object, Guid> m_tableControlAndIDChannelR = new Dictionary<object, Guid>();
        private Dictionary<object, Guid> m_tableControlAndIDVariableOutgoing = new Dictionary<object, Guid>();

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Grid rows: 0 title, 1 operand label, 2 operator combo, 3 numeric value, 4 warning icon,
        /// 5 warning text.
        /// </summary>
        void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(SubPanelLogicFunctionProposition));
            lpMain = new DBLayoutPanel(components);
            lbMessage = new Label();
            pictureBox1 = new PictureBox();
            lbSubTitle = new Label();
            cbOp0 = new Priletix.Controls.ImageLabel();
            cbO0 = new CustomControls.ComboBoxBase();
            cmOperando = new MetroContextMenu(components);
            nbValue1 = new NumericUpDownEx();
            lpMain.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            ((ISupportInitialize)nbValue1).BeginInit();
            SuspendLayout();
            //
            // cmOperando
            //
            cmOperando.ImageScalingSize = new Size(30, 30);
            cmOperando.Name = "cmRoot";
            cmOperando.RenderMode = ToolStripRenderMode.Professional;
            cmOperando.Size = new Size(61, 4);
            //
            // lpMain
            //
            lpMain.AutoSize = true;
            lpMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            lpMain.BackColor = Color.Transparent;
            lpMain.ColumnCount = 2;
            lpMain.ColumnStyles.Add(new ColumnStyle());
            lpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            lpMain.Controls.Add(lbMessage, 0, 5);
            lpMain.Controls.Add(pictureBox1, 0, 4);
            lpMain.Controls.Add(lbSubTitle, 0, 0);
            lpMain.Controls.Add(cbOp0, 0, 1);
            lpMain.Controls.Add(cbO0, 0, 2);
            lpMain.Controls.Add(nbValue1, 1, 3);
            lpMain.Dock = DockStyle.Top;
            lpMain.Location = new Point(0, 20);
            lpMain.Margin = new Padding(0);
            lpMain.Name = "lpMain";
            lpMain.RowCount = 6;
            lpMain.RowStyles.Add(new RowStyle());
            lpMain.RowStyles.Add(new RowStyle());
            lpMain.RowStyles.Add(new RowStyle());
            lpMain.RowStyles.Add(new RowStyle());
            lpMain.RowStyles.Add(new RowStyle());
            lpMain.RowStyles.Add(new RowStyle());
            lpMain.Size = new Size(198, 127);
            lpMain.TabIndex = 0;
            //
            // lbMessage
            //
            lbMessage.Anchor = (AnchorStyles.Left);
            lbMessage.AutoEllipsis = true;
            lbMessage.AutoSize = true;
            lbMessage.ForeColor = Color.FromArgb(255, 128, 0);
            lbMessage.Location = new Point(29, 110);
            lbMessage.Name = "lbMessage";
            lbMessage.Size = new Size(61, 13);
            lbMessage.TabIndex = 8;
            lbMessage.Text = "<message>";
            //
            // pictureBox1
            //
            pictureBox1.Image = Resources.Warning;
            pictureBox1.Location = new Point(3, 107);
            pictureBox1.Margin = new Padding(3, 0, 3, 0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(20, 20);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 7;
            pictureBox1.TabStop = false;
            //
            // lbSubTitle
            //
            lbSubTitle.Anchor = (AnchorStyles.Left);
            lbSubTitle.AutoEllipsis = true;
            lbSubTitle.AutoSize = true;
            lpMain.SetColumnSpan(lbSubTitle, 2);
            lbSubTitle.Location = new Point(3, 0);
            lbSubTitle.Name = "lbSubTitle";
            lbSubTitle.Size = new Size(117, 13);
            lbSubTitle.TabIndex = 0;
            lbSubTitle.Text = "Stimuli/Logic Functions";
            //
            // cbOp0
            //
            cbOp0.BorderStyle = BorderStyle.FixedSingle;
            lpMain.SetColumnSpan(cbOp0, 2);
            cbOp0.Cursor = Cursors.Hand;
            cbOp0.Dock = DockStyle.Top;
            cbOp0.Image = ((Image)(resources.GetObject("cbOp0.Image")));
            cbOp0.Location = new Point(3, 16);
            cbOp0.Name = "cbOp0";
            cbOp0.Size = new Size(192, 25);
            cbOp0.TabIndex = 1;
            cbOp0.UseSelectable = true;
            cbOp0.Click += cbOp_Click;
            //
            // cbO0
            //
            cbO0.Anchor = AnchorStyles.None;
            lpMain.SetColumnSpan(cbO0, 2);
            cbO0.FontSize = MetroFramework.MetroComboBoxSize.Small;
            cbO0.FormattingEnabled = true;
            cbO0.ImageItem = false;
            cbO0.ImageList = null;
            cbO0.ItemHeight = 19;
            cbO0.Location = new Point(52, 47);
            cbO0.Name = "cbO0";
            cbO0.Nullable = false;
            cbO0.Size = new Size(93, 25);
            cbO0.TabIndex = 2;
            cbO0.UseSelectable = true;
            cbO0.SelectionChangeCommitted += cbO_SelectionChangeCommitted;
            //
            // nbValue1
            //
            nbValue1.Anchor = AnchorStyles.Top;
            lpMain.SetColumnSpan(nbValue1, 2);
            nbValue1.Font = new Font("Segoe UI Light", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            nbValue1.Location = new Point(36, 78);
            nbValue1.Name = "nbValue1";
            nbValue1.Size = new Size(125, 26);
            nbValue1.TabIndex = 6;
            nbValue1.TextAlign = HorizontalAlignment.Center;
            nbValue1.Unit = "";
            nbValue1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            nbValue1.ValueChanged += nbValue_ValueChanged;
            //
            // SubPanelLogicFunctionProposition
            //
            Controls.Add(lpMain);
            Name = "SubPanelLogicFunctionProposition";
            Padding = new Padding(0, 0, 0, 3);
            Size = new Size(198, 150);
            Controls.SetChildIndex(lpMain, 0);
            lpMain.ResumeLayout(false);
            lpMain.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            ((ISupportInitialize)nbValue1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Language

        protected override Control[] GetSubTitleControls()
        {
            return new Control[0];
        }

        protected override LanguageElement[] GetLanguageElements()
        {
            return new LanguageElement[]
            {
                lbSubTitle
            };
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Language texts are applied after InitializeComponent because lbSubTitle must already
        /// exist.
        /// </summary>
        public SubPanelLogicFunctionProposition()
        {
            InitializeComponent();
            OnSelectLanguage();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Position i pairs with Element.OperandoList[i]: 0 is the operand label, 1 the numeric
        /// value; the list is built lazily, once the controls exist.
        /// </summary>
        List<Control> m_CtrlOperandArray;
        private List<Control> CtrlOperandArray
        {
            get
            {
                if (m_CtrlOperandArray == null)
                {
                    m_CtrlOperandArray = new List<Control>
                    {
                        cbOp0,
                        nbValue1
                    };
                }
                return m_CtrlOperandArray;
            }
        }

        /// <summary>
        /// Position i pairs with Element.OperatorList[i].
        /// </summary>
        List<CustomControls.ComboBoxBase> m_CtrlOperatorArray;
        private List<CustomControls.ComboBoxBase> CtrlOperatorArray
        {
            get
            {
                if (m_CtrlOperatorArray == null)
                {
                    m_CtrlOperatorArray = new List<CustomControls.ComboBoxBase>
                    {
                        cbO0
                    };
                }
                return m_CtrlOperatorArray;
            }
        }
        public string LogicFunctionCode
        {
            get
            {
                // The code of the function's virtual object is the key used to find its settings
                // entry.
                ObjectVirtual objVirtual = WizardManager.GetObjectVirtual(LogicFunction, null);
                return objVirtual.Info.Code;
            }
        }

        public ObvaRo.Settings.Wizard.LogicFunction LogicFunctionSetting
        {
            get { return Global.Instance.WizardSettings.LogicFunctionSetting.GetItem(LogicFunctionCode); }
        }

        /// <summary>
        /// Operand settings are chosen by the code of the object tagged on the first operand; null
        /// when the function has no settings, there is no working copy yet, or the first operand
        /// has no link.
        /// </summary>
        public ObvaRo.Settings.Wizard.LogicFunction.Operand LogicFunctionOperandInfo
        {
            get
            {
                if (LogicFunctionSetting == null)
                    return null;

                if (Element == null)
                    return null;

                if (Element.OperandoList[0].Tag == null)
                    return null;

                var code = Element.OperandoList[0].Tag.Info.Code;
                return LogicFunctionSetting.GetOperand(code);
            }
        }

        /// <summary>
        /// Converts a stored raw value to the displayed one, showing 0 while no operand settings
        /// are known.
        /// </summary>
        decimal ToValueGUI(decimal value)
        {
            if (LogicFunctionOperandInfo == null)
                return 0;
            return LogicFunctionOperandInfo.ToValueGUI(value);
        }

        /// <summary>
        /// The inverse of ToValueGUI, turning the displayed number back into the stored form.
        /// </summary>
        object ToValueRow(decimal value)
        {
            if (LogicFunctionOperandInfo == null)
                return 0;

            return LogicFunctionOperandInfo.ToValueRaw(value);
        }

        #endregion

        /// <summary>
        /// Nothing is filled until Data is set; each operator combo then offers only the operators
        /// the function's settings allow.
        /// </summary>
        protected override void OnInitializeControl()
        {
            base.OnInitializeControl();

            if (Data == null)
                return;

            foreach (var ctrl in CtrlOperatorArray)
            {
                ctrl.FontSize = MetroFramework.MetroComboBoxSize.Small;
                ctrl.DataSource = GetOperatorDataSource();
            }

            UpdateRange();
        }

        /// <summary>
        /// With no operand settings the numeric box is disabled and keeps its old range; otherwise
        /// min, max, decimals and unit all follow the settings.
        /// </summary>
        void UpdateRange()
        {
            foreach (var ctrl in CtrlOperandArray)
            {
                if (ctrl is NumericUpDownEx)
                {
                    (ctrl as NumericUpDownEx).Enabled = LogicFunctionOperandInfo != null;
                    if (LogicFunctionOperandInfo != null)
                    {
                        (ctrl as NumericUpDownEx).Minimum = LogicFunctionOperandInfo.GetMinValue();
                        (ctrl as NumericUpDownEx).Maximum = LogicFunctionOperandInfo.GetMaxValue();
                        (ctrl as NumericUpDownEx).DecimalPlaces = LogicFunctionOperandInfo.GetDecimalPlaces();
                        (ctrl as NumericUpDownEx).Unit = LogicFunctionOperandInfo.GetUnitValue();
                        (ctrl as NumericUpDownEx).MyRefresh();
                    }
                }
            }
        }

        protected override void OnInitializeMembers()
        {
            base.OnInitializeMembers();
        }

        /// <summary>
        /// The menu is rebuilt on every refresh. The assignment inside each if both sets Visible
        /// and tests it, so control i shows only when the list has more than i items; with two
        /// operands and one operator, all three controls show.
        /// </summary>
        protected override void OnDetailUpdate()
        {
            OnInitializeControl();
            InitializeContextMenu();
            for (var i = 0; i < CtrlOperandArray.Count; i++)
            {
                var control = CtrlOperandArray[i];
                if (control.Visible = Element.OperandoList.Count > i)
                {
                    SetTextOperando(i, Element.OperandoList);
                }
            }

            for (var i = 0; i < CtrlOperatorArray.Count; i++)
            {
                var control = CtrlOperatorArray[i];
                if (control.Visible = Element.OperatorList.Count > i)
                {
                    control.SelectedItem = GetOperatorSelectItem(Element.OperatorList[i]);
                }
            }

            // Called for its effect of refreshing the warning label.
            OnCanSave();
        }

        void UpdateMessage(ID_Message message)
        {
            lbMessage.Text = Global.Instance.GetStringLanguage(message);
            // The icon and the text are shown or hidden together, hidden only for MSG_NONE.
            lbMessage.Visible = pictureBox1.Visible = message != ID_Message.MSG_NONE;
        }

        object GetOperatorDataSource()
        {
            return OperatorsPropDefine.ItemsInclude(LogicFunctionSetting.ToArrayOperator());
        }

        object GetOperatorSelectItem(object typeOperator)
        {
            return OperatorsPropDefine.GetItem(typeOperator);
        }

        protected override void OnUpdateStatusControls()
        {
            UpdateRange();
        }

        /// <summary>
        /// A label gets the operand's image, text and tooltip; the numeric box gets the operand's
        /// value converted to display units.
        /// </summary>
        void SetTextOperando(int index, List<Operando> list)
        {
            var ctrl = CtrlOperandArray[index];
            if (ctrl is Priletix.Controls.ImageLabel)
            {
                var labelCtrl = ctrl as Priletix.Controls.ImageLabel;
                labelCtrl.Image = Global.Instance.GetImageTreeView(list[index].Tag);
                labelCtrl.Text = list[index].ToString();
                ToolTip.SetToolTip(labelCtrl, labelCtrl.Text);
            }

            if (ctrl is NumericUpDownEx)
            {
                var numCtrl = ctrl as NumericUpDownEx; 
                numCtrl.Value = ToValueGUI(list[index].ToDecimal());
            }
        }

        /// <summary>
        /// cmOperando.Tag holds the label that opened the menu (set in cbOp_Click), and its
        /// position picks the operand to relink. Both kinds of clickable item carry the
        /// VariableLink in Tag.
        /// </summary>
        void menuItemV_Click(object sender, EventArgs e)
        {
            var item = sender as ToolStripMenuItem;
            var parentCtrl = cmOperando.Tag as Priletix.Controls.ImageLabel;
            var index = CtrlOperandArray.IndexOf(parentCtrl);
            var link = item.Tag as VariableLink;
            Element.OperandoList[index].SetVarible(link, m_tableControlAndIDChannelR[sender],
                                                   m_tableControlAndIDVariableOutgoing[sender]);
            SetTextOperando(index, Element.OperandoList);
            // The next control is refreshed as well because the value shown depends on the first
            // operand's settings.
            SetTextOperando(index + 1, Element.OperandoList);
            IsValid();
            UpdateStatusControls();
        }

        void cbO_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Changes made while Manual is set are not written back.
            if (Manual)
                return;

            var ctrlC = sender as CustomControls.ComboBoxBase;
            var index = CtrlOperatorArray.IndexOf(ctrlC);
            // The operator is looked up through OperatorsPropDefine, the same table that fills
            // the list and the selection.
            Element.OperatorList[index] = (eOperatorProp)OperatorsPropDefine.GetValue(ctrlC.SelectedItem); 
            UpdateStatusControls();
        }

        void nbValue_ValueChanged(object sender, EventArgs e)
        {
            if (Manual)
                return;

            var ctrlC = sender as NumericUpDownEx;
            var index = CtrlOperandArray.IndexOf(ctrlC);
            // The displayed value is converted back to raw form before it is stored.
            Element.OperandoList[index].Value = ToValueRow(ctrlC.Value);
            UpdateStatusControls();
        }

        protected override bool OnCanSave()
        {
            return IsValid(false);
        }

        bool IsValid(bool updateMessage = true)
        {
            // Starting at MSG_NONE lets a valid element clear any earlier warning.
            ID_Message message = ID_Message.MSG_NONE;
            var ret = Element.IsValid(LogicFunction, ref message);
            UpdateMessage(message);
            return ret;
        }

        /// <summary>
        /// Writes by index, so LogicFunction's lists must be at least as long as Element's;
        /// operands are cloned so later edits to the working copy do not reach the saved function.
        /// </summary>
        protected override void OnConvertToClass()
        {
            LogicFunction.Negate = Element.Negate;
            for (var i = 0; i < Element.OperandoList.Count; i++)
                LogicFunction.OperandoList[i] = (Operando)Element.OperandoList[i].Clone();
            for (var i = 0; i < Element.OperatorList.Count; i++)
                LogicFunction.OperatorList[i] = Element.OperatorList[i];
        }

        protected override void OnConvertToInfoVariable()
        {
            Element.Negate = LogicFunction.Negate;
            // Appends, relying on the working copy's lists being empty as GetInstance creates
            // them.
            for (var i = 0; i < LogicFunction.OperandoList.Count; i++)
                Element.OperandoList.Add((Operando)LogicFunction.OperandoList[i].Clone());
            for (var i = 0; i < LogicFunction.OperatorList.Count; i++)
                Element.OperatorList.Add(LogicFunction.OperatorList[i]);
        }

        protected override void OnBeforeSave()
        {
            RaiseEventAsync(RendaLia.Data.eContext.UpdateLogicFunctionFromWizard);
        }

        protected override InfoVariablesBase GetInstance()
        {
            return new InfoVariables();
        }

        InfoVariables Element
        {
            get { return (InfoVariables)ElementBase; }
        }

        /// <summary>
        /// The stimulus list is flat: each Module opens a top-level entry and the objects after it
        /// go under that entry; objects seen before any module and other logic functions are not
        /// offered. A separator goes in whenever the object type changes within a module.
        /// </summary>
        void InitializeContextMenu()
        {
            cmOperando.ImageScalingSize = new Size(18, 18);
            cmOperando.Items.Clear();
            m_tableControlAndIDChannelR.Clear();
            m_tableControlAndIDVariableOutgoing.Clear();
            var stimulusList = WizardManager.GetAllStimulus(true, true, LogicFunction);
            ToolStripMenuItem moduleItem = null;
            eObjectType type = default(eObjectType);
            foreach (var item in stimulusList)
            {
                if (item is Module)
                {
                    moduleItem = CreateMenuItem(item);
                    cmOperando.Items.Add(moduleItem);
                }

                if (item is ObjectVirtual && moduleItem != null)
                {
                    var objVirtual = item as ObjectVirtual;
                    if (objVirtual.Type == eObjectType.LogicFunction)
                        continue;

                    var template = Global.Instance.Project.WizardManager.GetItem(objVirtual);
                    var objVirtualItem = CreateMenuItem(item);
                    objVirtualItem.Text = WizardManager.GetNameJoin(Global.Instance.Project, objVirtual);
                    if (type != objVirtual.Type && moduleItem.DropDownItems.Count != 0)
                        moduleItem.DropDownItems.Add(new ToolStripSeparator());
                    type = objVirtual.Type;
                    moduleItem.DropDownItems.Add(objVirtualItem);
                    var listVariable = WizardManager.GetVariableLinkInList(objVirtual);
                    foreach (var item_itemVarLink in listVariable)
                    {
                        var item_itemVarLink_ = item_itemVarLink as VariableLink;
                        var channelId = template.GetChannelID(item_itemVarLink_.GetChannelID());
                        var channel = Global.Instance.Project.GetChannelByID(channelId);
                        // With several variables each gets its own clickable child; with one, the
                        // object entry itself becomes clickable and its Tag is replaced by the
                        // link. Channel names prefix the child text only when the template holds
                        // more than one object.
                        if (listVariable.Count > 1)
                        {
                            var itemChild = CreateMenuItem(item_itemVarLink);
                            if(template.Data.MoreObject())
                                itemChild.Text = string.Format("{0} - {1}", channel.ToString(), item_itemVarLink_.ToString());
                            itemChild.Image = null;
                            itemChild.Click += menuItemV_Click;
                            objVirtualItem.DropDownItems.Add(itemChild);
                            m_tableControlAndIDChannelR.Add(itemChild, channel.ID);
                            m_tableControlAndIDVariableOutgoing.Add(itemChild, item_itemVarLink_.IdRef);
                        }
                        else
                        {
                            objVirtualItem.Click += menuItemV_Click;
                            objVirtualItem.Tag = item_itemVarLink;
                            m_tableControlAndIDChannelR.Add(objVirtualItem, channel.ID);
                            m_tableControlAndIDVariableOutgoing.Add(objVirtualItem, item_itemVarLink_.IdRef);
                        }
                    }
                }
            }

            // Modules left without children are dropped; i is stepped back so the item that slides
            // into the removed slot is not skipped.
            for (int i = 0; i < cmOperando.Items.Count; i++)
            {
                var item = cmOperando.Items[i] as ToolStripMenuItem;
                if (item.DropDownItems.Count <= 0)
                {
                    cmOperando.Items.RemoveAt(i);
                    i--;
                }
            }
        }

        ToolStripMenuItem CreateMenuItem(BaseData item)
        {
            return new ToolStripMenuItem
            {
                Text = item.ToString(),
                Tag = item,
                Image = Global.Instance.GetImageTreeView(item)
            };
        }

        private void cbOp_Click(object sender, EventArgs e)
        {
            // The click may come from a child of the label, so the walk up the parents finds the
            // ImageLabel itself.
            var cbOp = GetControl<Priletix.Controls.ImageLabel>(sender as Control);
            cmOperando.Tag = cbOp;
            // The menu opens just under the label, overlapping its bottom edge by two pixels.
            cmOperando.Show(cbOp, new Point(-1, cbOp.Height - 2));
        }

        /// <summary>
        /// Climbs Parent links until a control of type T is found and returns it as a plain
        /// Control.
        /// </summary>
        Control GetControl<T>(Control sender)
        {
            while (!(sender is T))
                sender = sender.Parent;
            return sender;
        }
    }
}
