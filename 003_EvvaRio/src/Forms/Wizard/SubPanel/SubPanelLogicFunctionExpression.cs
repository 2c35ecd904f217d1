/*
 * Edits one logic function as an expression of up to three operands joined by up to two operators,
 * with an optional negation. OnConvertToInfoVariable copies the function into a working
 * InfoVariables, and OnDetailUpdate shows one operand label and one operator combo per list entry.
 * Clicking an operand label opens a context menu of modules, virtual objects and their variables
 * built by InitializeContextMenu. Picking a variable rewrites that operand through two lookup
 * tables keyed by menu item. Each edit revalidates the working copy, and OnConvertToClass writes
 * it back by index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using ObvaRo;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Enum;
using ObvaRo.Settings.Wizard;
using ObvaRo.Settings;
using static ObvaRo.Enum.Tables;
using ObvaRo.Interface;
using ObvaRo.Data.Project.Wizard;
using ObvaRo.Data.Project;
using RendaLia;
using RendaLia.Data;
using Priletix.Controls;
using EvvaRio.CustomControls;
using static ObvaRo.Data.Project.LogicFunction;
using ObvaRo.Tools;

namespace EvvaRio.Forms.Wizard.SubPanel
{
    public partial class SubPanelLogicFunctionExpression : SubPanelBase
    {
        #region Class
        /// <summary>
        /// Working copy of the expression edited by this panel: negation flag, operand list and
        /// operator list, kept apart from the LogicFunction until OnConvertToClass.
        /// </summary>
        [Serializable]
        class InfoVariables : InfoVariablesBase
        {
            public InfoVariables()
            {
                OperandoList = new List<Operando>();
                OperatorList = new List<object>();
            }

            public List<Operando> OperandoList { get; set; }

            public List<object> OperatorList { get; set; }

            public bool Negate { get; set; }

            /// <summary>
            /// Returns -1 as soon as the negation flag or either list differs from the other
            /// instance, and 0 only when all three match; it never reports an ordering.
            /// </summary>
            protected override int OnCompareTo(object obj)
            {
                InfoVariables item = obj as InfoVariables;
                if (item.Negate != Negate) return -1;
                if (!SharedMethods.AreListsEquals(item.OperandoList, OperandoList, true)) return -1;
                if (!SharedMethods.AreListsEquals(item.OperatorList, OperatorList)) return -1;

                return 0;
            }

            /// <summary>
            /// Checks operands in order and stops at the first problem, writing its message id into
            /// message. Within the first pass an empty operand is reported before a recursive one.
            /// </summary>
            public bool IsValid(ObvaRo.Data.Project.LogicFunction logicFunction, ref ID_Message message)
            {
                foreach (Operando item in OperandoList)
                {
                    if (item.IsEmpty())
                    {
                        message = ID_Message.MSG_WARNING_OPERANDO_EMPTY;
                        return false;
                    }
                    if (Global.Instance.Project.WizardManager.CheckIsRecursive(logicFunction, item))
                    {
                        message = ID_Message.MSG_WARNING_OPERANDO_RECURSIVE;
                        return false;
                    }
                }
                // Every ordered pair of distinct operand objects is tested, so a pair is caught if
                // LikeTo holds in either direction. For operands A, B, C where only C.LikeTo(A) is
                // true, the check fails when item is C and op2 is A.
                foreach (Operando item in OperandoList)
                {
                    foreach (Operando op2 in OperandoList)
                    {
                        // The reference inequality skips comparing an operand with itself; two
                        // separate but alike objects still fail.
                        if ((item != op2) && (item.LikeTo(op2)))
                        {
                            message = ID_Message.MSG_WARNING_OPERANDO_SIMILAR;
                            return false;
                        }
                    }
                }

                return true;
            }
        }
        #endregion

        #region Overriden methods
        /// <summary>
        /// The panel puts no extra controls next to its subtitle.
        /// </summary>
        protected override Control[] GetSubTitleControls()
        {

            return new Control[] { };
        }

        protected override Language.Data.LanguageElement[] GetLanguageElements()
        {
            // Only the negate checkbox and the subtitle get translated text; the other labels are
            // filled from data.
            return new Language.Data.LanguageElement[] { ckNegate, lbSubTitle };
        }
        #endregion

        #region Constructor
        private List<ImageLabel> m_CtrlOperandArray;
        private List<ComboBoxBase> m_CtrlOperatorArray;
        /// <summary>
        /// Both tables are keyed by the menu item that carries a variable: one holds the resolved
        /// channel ID, the other the variable's IdRef. menuItemV_Click reads both using the clicked
        /// sender as key.
        /// </summary>
        private Dictionary<object, Guid> m_tableControlAndIDChannelR = new Dictionary<object, Guid>();
        private Dictionary<object, Guid> m_tableControlAndIDVariableOutgoing = new Dictionary<object, Guid>();
        public SubPanelLogicFunctionExpression()
        {
            InitializeComponent();
            // Language text is applied right after the designer creates the controls, because
            // GetLanguageElements returns those control instances.
            OnSelectLanguage();
        }
        #endregion

        #region Propertey
        private List<ImageLabel> CtrlOperandArray
        {
            get
            {
                if (m_CtrlOperandArray == null)
                {
                    // List position is the operand index: cbOp0 edits OperandoList[0], cbOp1 edits
                    // [1], cbOp2 edits [2].
                    m_CtrlOperandArray = new List<ImageLabel>(new ImageLabel[] { cbOp0, cbOp1, cbOp2 });
                }
                return m_CtrlOperandArray;
            }
        }

        private List<ComboBoxBase> CtrlOperatorArray
        {
            get
            {
                if (m_CtrlOperatorArray == null)
                {
                    // Same index rule for operators: cbO0 sits between operands 0 and 1, cbO1
                    // between 1 and 2.
                    m_CtrlOperatorArray = new List<ComboBoxBase>(new ComboBoxBase[] { cbO0, cbO1 });
                }
                return m_CtrlOperatorArray;
            }
        }

        /// <summary>
        /// Finds the virtual object behind the current LogicFunction and looks up its setting by
        /// the object's info code. The result decides which operators are offered.
        /// </summary>
        public ObvaRo.Settings.Wizard.LogicFunction LogicFunctionSetting
        {
            get
            {
                ObjectVirtual objectVirtual = WizardManager.GetObjectVirtual(LogicFunction);
                return Global.Instance.WizardSettings.LogicFunctionSetting.GetItem(objectVirtual.Info.Code);
            }
        }
        #endregion

        #region Methods

        private object GetOperatorDataSource()
        {
            // Only operator definitions listed in the setting go into the combos.
            return OperatorsExpDefine.ItemsInclude(LogicFunctionSetting.ToArrayOperator());
        }

        private object GetOperatorSelectItem(object typeOperator)
        {
            return OperatorsExpDefine.GetItem(typeOperator);
        }

        #region Event
        protected override void OnInitializeControl()
        {
            base.OnInitializeControl();

            // Without Data there is no LogicFunction whose setting could supply the operator
            // lists.
            if (this.Data == null) return;

            foreach (ComboBoxBase item in CtrlOperatorArray)
            {
                item.FontSize = MetroFramework.MetroComboBoxSize.Small;
                item.DataSource = GetOperatorDataSource();
            }
        }

        protected override void OnInitializeMembers()
        {
            base.OnInitializeMembers();
        }

        /// <summary>
        /// Rebuilds combos and the context menu on each refresh, then shows only as many controls
        /// as the working copy has entries.
        /// </summary>
        protected override void OnDetailUpdate()
        {
            OnInitializeControl();
            InitializeContextMenu();
            //Logica de negacion
            ckNegate.Checked = Element.Negate;

            int i = 0;
            Priletix.Controls.ImageLabel control;
            for (; i < CtrlOperandArray.Count; i++)
            {
                control = CtrlOperandArray[i];
                // The assignment sets visibility and tests it in one step. With two operands,
                // cbOp0 and cbOp1 are shown and filled, and cbOp2 is hidden and left untouched.
                if ((control.Visible = Element.OperandoList.Count > i))
                {
                    SetTextOperando(i, Element.OperandoList);
                }
            }
            int w = 0;
            ComboBoxBase comboBox;
            for (; w < CtrlOperatorArray.Count; w++)
            {
                comboBox = CtrlOperatorArray[w];
                if ((comboBox.Visible = Element.OperatorList.Count > w))
                {
                    comboBox.SelectedItem = GetOperatorSelectItem(Element.OperatorList[w]);
                }
            }
            // Runs validation so the warning icon and text match the data just shown.
            OnCanSave();
        }

        private void UpdateMessage(ID_Message message)
        {
            lbMessage.Text = Global.Instance.GetStringLanguage(message);
            // The warning icon and text show only when a real message is set; MSG_NONE hides
            // both.
            lbMessage.Visible = pictureBox1.Visible = (message != ID_Message.MSG_NONE);
        }

        protected override void OnUpdateStatusControls()
        {

        }

        /// <summary>
        /// Shows the operand's tree-view image and its text, and repeats the text as a tooltip,
        /// since the label may cut long text with ellipsis.
        /// </summary>
        private void SetTextOperando(int index, List<Operando> list)
        {
            CtrlOperandArray[index].Image = Global.Instance.GetImageTreeView(list[index].Tag);
            CtrlOperandArray[index].Text = list[index].ToString();
            ToolTip.SetToolTip(CtrlOperandArray[index], CtrlOperandArray[index].Text);
        }
        #endregion

        #region Events Controls
        private void ckNegate_CheckedChanged(object sender, EventArgs e)
        {
            // When Manual is set, the change is ignored and the working copy is not touched.
            if (Manual) return;

            Element.Negate = ckNegate.Checked;
            UpdateStatusControls();
        }
        private void cbO_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (Manual) return;

            ComboBoxBase comboBox = sender as ComboBoxBase;
            // The sender's position in CtrlOperatorArray selects which OperatorList entry is
            // replaced.
            int index = CtrlOperatorArray.IndexOf(comboBox);

            // The combo holds a definition item; GetValue maps it back to the stored eOperatorExp.
            Element.OperatorList[index] = (eOperatorExp)OperatorsExpDefine.GetValue(comboBox.SelectedItem);
            UpdateStatusControls();
        }
        protected override bool OnCanSave()
        {
            return IsValid(false);
        }

        /// <summary>
        /// Validates the working copy and always refreshes the warning from the result; a valid
        /// expression leaves MSG_NONE and hides the warning.
        /// </summary>
        private bool IsValid(bool updateMessage = true)
        {
            ID_Message message = ID_Message.MSG_NONE;
            bool valid = Element.IsValid(LogicFunction, ref message);
            UpdateMessage(message);
            return valid;
        }

        /// <summary>
        /// Writes back by index, so LogicFunction must already hold at least as many operands and
        /// operators as the working copy. Operands are cloned so later edits in the panel don't
        /// reach the saved function.
        /// </summary>
        protected override void OnConvertToClass()
        {
            LogicFunction.Negate = Element.Negate;

            for (int i = 0; i < Element.OperandoList.Count; i++)
            {
                LogicFunction.OperandoList[i] = (Operando)Element.OperandoList[i].Clone();
            }
            for (int i = 0; i < Element.OperatorList.Count; i++)
            {
                LogicFunction.OperatorList[i] = Element.OperatorList[i];
            }
        }

        /// <summary>
        /// Appends clones to the working lists, so they must start empty, as a fresh InfoVariables
        /// does; running this twice on one instance would double the entries.
        /// </summary>
        protected override void OnConvertToInfoVariable()
        {
            Element.Negate = LogicFunction.Negate;

            for (int i = 0; i < LogicFunction.OperandoList.Count; i++)
            {
                Element.OperandoList.Add((Operando)LogicFunction.OperandoList[i].Clone());
            }
            for (int i = 0; i < LogicFunction.OperatorList.Count; i++)
            {
                Element.OperatorList.Add(LogicFunction.OperatorList[i]);
            }
        }

        protected override void OnBeforeSave()
        {
            RaiseEventAsync(eContext.LoadTable);
        }
        #endregion
        #endregion

        private ImageLabel cbOp0;
        private ImageLabel cbOp2;
        private ComboBoxBase cbO0;
        private ComboBoxBase cbO1;
        private MetroFramework.Controls.MetroCheckBox ckNegate;
        private MetroFramework.Controls.MetroContextMenu cmOperando;
        private Label lbMessage;
        private PictureBox pictureBox1;
        protected override InfoVariablesBase GetInstance()
        {
            return new InfoVariables();
        }

        /// <summary>
        /// Typed view of ElementBase; valid because GetInstance supplies an InfoVariables.
        /// </summary>
        private InfoVariables Element
        {
            get
            {
                return (InfoVariables)ElementBase;
            }
        }

        #region ContextMenu
        /// <summary>
        /// Builds a three-level menu: each Module is a top item, the virtual objects after it are
        /// its children, and each object's variables become a third level only when it has more
        /// than one.
        /// </summary>
        private void InitializeContextMenu()
        {
            cmOperando.ImageScalingSize = new Size(18, 18);
            cmOperando.Items.Clear();
            // The tables are emptied with the menu so no entry outlives the item it was keyed on.
            m_tableControlAndIDChannelR.Clear();
            m_tableControlAndIDVariableOutgoing.Clear();

            BaseDataList result = WizardManager.GetAllStimulus(true, false, LogicFunction);

            ToolStripMenuItem itemM = null;
            eObjectType _Type = 0;
            foreach (BaseData item in result)
            {
                // Modules and virtual objects come in one flat list; each virtual object is filed
                // under the most recent module before it.
                if ((item is Module))
                {
                    itemM = CreateMenuItem(item);
                    cmOperando.Items.Add(itemM);
                }

                if (item is ObjectVirtual)
                {
                    // A virtual object that comes before any module has no parent item and is
                    // skipped.
                    if (itemM == null) continue;
                    ObjectVirtual objectVirtual = item as ObjectVirtual;
                    Template template = Global.Instance.Project.WizardManager.GetItem(objectVirtual);
                    ToolStripMenuItem itemV = CreateMenuItem(item);

                    itemV.Text = WizardManager.GetNameJoin(Global.Instance.Project, objectVirtual);
                    // A separator marks a change of object type inside a module's submenu. Since
                    // none is added to an empty submenu, each module's first child starts without
                    // one even if _Type carries over from the previous module.
                    if (_Type != objectVirtual.Type && (itemM.DropDownItems.Count != 0))
                    {
                        itemM.DropDownItems.Add(new ToolStripSeparator());
                    }
                    _Type = objectVirtual.Type;
                    itemM.DropDownItems.Add(itemV);
                    // variables

                    BaseDataList variableList = WizardManager.GetVariableLinkInList(objectVirtual);
                    foreach (VariableLink variable in variableList)
                    {

                        Guid idChannel = template.GetChannelID(variable.GetChannelID());
                        IChannel channel = Global.Instance.Project.GetChannelByID(idChannel);
                        // With several variables each gets its own child item; with exactly one,
                        // the object item itself becomes clickable. Either way the clickable
                        // item's Tag ends up as the VariableLink.
                        if (variableList.Count > 1)
                        {
                            ToolStripMenuItem itemChannel = CreateMenuItem(variable);
                            if (template.Data.MoreObject())
                            {
                                // When MoreObject is true the item reads channel name, then " - ",
                                // then the variable name.
                                itemChannel.Text = string.Format("{0} - {1}", channel.ToString(), variable.ToString());
                            }
                            itemChannel.Image = null;
                            itemChannel.Click += new EventHandler(menuItemV_Click);
                            itemV.DropDownItems.Add(itemChannel);
                            m_tableControlAndIDChannelR.Add(itemChannel, channel.ID);
                            m_tableControlAndIDVariableOutgoing.Add(itemChannel, variable.IdRef);
                        }
                        else
                        {
                            // This branch runs at most once per object, because it is only reached
                            // when the list has a single variable, so the dictionary keys stay
                            // unique.
                            itemV.Click += new EventHandler(menuItemV_Click);
                            itemV.Tag = variable;
                            m_tableControlAndIDChannelR.Add(itemV, channel.ID);
                            m_tableControlAndIDVariableOutgoing.Add(itemV, variable.IdRef);
                        }
                    }
                }
            }
            // Removes modules that got no children. The index steps back after a removal so the
            // item that moved into slot i is checked as well.
            for (int i = 0; i < cmOperando.Items.Count; i++)
            {
                ToolStripMenuItem menu = cmOperando.Items[i] as ToolStripMenuItem;
                if (menu.DropDownItems.Count <= 0)
                {
                    cmOperando.Items.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// Handles a chosen variable: the operand label stored in cmOperando.Tag by cbOp_Click
        /// gives the operand index, and the clicked item gives the variable and its two table
        /// entries.
        /// </summary>
        void menuItemV_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menu = (sender as ToolStripMenuItem);
            ImageLabel control = cmOperando.Tag as ImageLabel;
            //Seleccionando el componente
            int index = CtrlOperandArray.IndexOf(control);

            VariableLink variable = menu.Tag as VariableLink;
            // The sender must be a key in both tables, which holds for every item wired to this
            // handler in InitializeContextMenu.
            Element.OperandoList[index].SetVarible(variable, m_tableControlAndIDChannelR[sender], m_tableControlAndIDVariableOutgoing[sender]);
            SetTextOperando(index, Element.OperandoList);
            IsValid(true);
            UpdateStatusControls();
        }


        private ToolStripMenuItem CreateMenuItem(BaseData item)
        {
            return new ToolStripMenuItem() { Text = item.ToString(), Tag = item, Image = Global.Instance.GetImageTreeView(item) };
        }
        #endregion


        #region Operando
        private void cbOp_Click(object sender, EventArgs e)
        {
            // Climbs from the clicked control to its ImageLabel, so a click on a child of the
            // label still opens the menu for the right operand.
            Control item = this.GetControl<ImageLabel>(sender as Control);
            cmOperando.Tag = item;
            // Remembers the label for menuItemV_Click and opens the menu just under it, one pixel
            // to the left.
            cmOperando.Show(item, new Point(-1, (item.Height - 2)));
        }

        /// <summary>
        /// Walks up Parent until it reaches a control of type T and returns that ancestor, or
        /// sender itself if it already is a T.
        /// </summary>
        private Control GetControl<T>(Control sender)
        {
            while (!(sender is T))
            {
                sender = sender.Parent;
            }
            return sender;
        }

        #endregion

        private void lbMessage_Click(object sender, EventArgs e)
        {

        }
        private ImageLabel cbOp1;
    }
}
