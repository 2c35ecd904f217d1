/*
 * Lets the user define a new variable for the assigned Module: a description, a nature, a type and
 * read/write flags. On load the nature and type combos are filled from the define tables, narrowed
 * by the optional filters, and the nature handler runs once so the type list and the suggested
 * description match the first nature. Create validates the inputs, builds a VariableCode, adds it
 * to Module.Variables, re-sorts the list and raises refresh and select events. Module and the
 * filters must be set before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Language.Data;
using System.Data;
using DataSourceChange.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using ObvaRo.Enum;
using RendaLia;
using RendaLia.Data;
using ObvaRo.Data;
using EvdaRo;
using EvvaRio.FormBase;
using ID_Label = RendaLia.ID_Label;
using Tables = ObvaRo.Enum.Tables;

namespace EvvaRio.Forms.Administrator
{
    public partial class FormNewVariableCode : FormBaseMetro
    {
        public FormNewVariableCode()
        {
            InitializeComponent();
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            InitializeComboBoxs();

            // SelectionChangeCommitted fires only on a user choice, so it is called by hand here
            // to rebuild the type list for the initial nature and to replace the placeholder text
            // with a suggested description.
            cbNature_SelectionChangeCommitted(cbNature, System.EventArgs.Empty);
        }
        

        /// <summary>
        /// An empty filter list means no filtering; otherwise only the listed table entries are
        /// bound.
        /// </summary>
        private void InitializeComboBoxs()
        {
            if (m_filterType.Count == 0) cbTypeVar.DataSource = Tables.TypeVarDefine;
            else cbTypeVar.DataSource = Tables.TypeVarDefine.ItemsInclude(m_filterType.ToArray());
            if (m_filterNature.Count == 0) cbNature.DataSource = Tables.NatureVarDefine;
            else cbNature.DataSource = Tables.NatureVarDefine.ItemsInclude(m_filterNature.ToArray());
            txtDesc.Text = Global.Instance.DefineLabels.GetValue(ID_Label.NEW_VARIABLE_CODE) as string;
        }

        /// <summary>
        /// Command and Data are always offered; Event needs Flag, Timer needs Unsigned_Short and
        /// Parameter needs Unsigned_Byte. The DataSource is cleared first because Items cannot be
        /// edited while the combo is bound.
        /// </summary>
        private void InitComboNature(eTypeVar type)
        {
            object selectedItem = cbNature.SelectedItem;

            cbNature.DataSource = null;

            cbNature.Items.Clear();
            foreach (LanguageEnum l in Tables.NatureVarDefine)
            {
                switch ((eNatureVar)l.Value)
                {
                    case eNatureVar.Command: 
                    case eNatureVar.Data:
                        cbNature.Items.Add(l);
                        break;
                    case eNatureVar.Event:
                        if (type == eTypeVar.Flag) cbNature.Items.Add(l);
                        break;
                    case eNatureVar.Timer:
                        if (type == eTypeVar.Unsigned_Short) cbNature.Items.Add(l);
                        break;
                    case eNatureVar.Parameter:
                        if (type == eTypeVar.Unsigned_Byte) cbNature.Items.Add(l);
                        break;
                }
            }

            cbNature.SelectedItem = selectedItem;
        }

        /// <summary>
        /// Mirrors InitComboNature from the other side, and also applies FilterType. For example,
        /// with nature Timer only Unsigned_Short is listed.
        /// </summary>
        private void InitComboTypeVar(eNatureVar nature)
        {
            object selectedItem = cbTypeVar.SelectedItem;

            cbTypeVar.DataSource = null;

            cbTypeVar.Items.Clear();
            List<LanguageEnum> l = Tables.TypeVarDefine;
            if (m_filterType.Count != 0) l = Tables.TypeVarDefine.ItemsInclude(m_filterType.ToArray());
            foreach (LanguageEnum le in l)
            {
                eTypeVar t = (eTypeVar)le.Value;
                switch (nature)
                {
                    case eNatureVar.Command: cbTypeVar.Items.Add(le); break;
                    case eNatureVar.Event: if (t == eTypeVar.Flag) cbTypeVar.Items.Add(le); break;
                    case eNatureVar.Data: cbTypeVar.Items.Add(le); break;
                    case eNatureVar.Timer: if (t == eTypeVar.Unsigned_Short) cbTypeVar.Items.Add(le); break;
                    case eNatureVar.Parameter: if (t == eTypeVar.Unsigned_Byte) cbTypeVar.Items.Add(le); break;
                    default: cbTypeVar.Items.Add(le); break;
                }
            }

            // The earlier type is kept if it is still listed; otherwise the first remaining type
            // is chosen, so a type is always selected when the list is not empty.
            cbTypeVar.SelectedItem = selectedItem;
            if(cbTypeVar.SelectedItem == null && cbTypeVar.Items.Count > 0)
                cbTypeVar.SelectedItem = cbTypeVar.Items[0];
        }

        private string SuggestedDesc
        {
            get
            {
                // Builds "<nature>_<count>" from the nature item's text and the Module's count for
                // that nature, for example "Timer_3" when the count is 3.
                if (cbNature.SelectedItem == null) return Global.Instance.DefineLabels.GetValue(ID_Label.NEW_VARIABLE_CODE) as string;
                else return String.Format("{0}_{1}", cbNature.SelectedItem, Module.Variables.GetNatureCount((eNatureVar)Tables.NatureVarDefine.GetValue(cbNature.SelectedItem)));
            }
        }

        private void InitializeSuggestedDesc()
        {
            txtDesc.Text = SuggestedDesc;
        }

        private bool CreateNewVariable()
        {
            string s = txtDesc.Text.Trim();
            // The untouched placeholder and blank input are both refused, and the text is selected
            // so the user can type over it.
            if (s == Global.Instance.DefineLabels.GetValue(ID_Label.NEW_VARIABLE_CODE) as string || s == string.Empty)
            {
                txtDesc.SelectAll();
                txtDesc.Focus();
                return false;
            }
            if(cbTypeVar.SelectedItem==null)
            {
                cbTypeVar.Focus();
                return false;
            }
            // m_element is set only after every check passes, so btCreate_Click never adds a
            // half-filled variable.
            m_element = new VariableCode();
            m_element.Desc = txtDesc.Text.Trim();
            m_element.Type = (eTypeVar)Tables.TypeVarDefine.GetValue(cbTypeVar.SelectedItem);
            m_element.Nature = (eNatureVar)Tables.NatureVarDefine.GetValue(cbNature.SelectedItem);
            m_element.Readable = ckReadable.Checked;
            m_element.Parent = Module;
            // Writable is taken from the checkbox only for Data variables; for any other nature
            // the value VariableCode already holds is kept, whatever the box shows.
            if (m_element.Nature == eNatureVar.Data) m_element.Writable = ckWriteable.Checked;
            return true;
        }

        private void btCreate_Click(object sender, EventArgs e)
        {
            if (CreateNewVariable())
            {
                // The list is sorted again after the add, and only then is the refresh raised, so
                // listeners see the sorted order.
                Module.Variables.AddElement(m_element, false);
                Module.Variables.Sort(VariableCode.DelegateSort);
                
                this.RaiseEvent(eContext.Refresh_VariableCodeList, new object[] { Module });

                // Sender is passed through as the event source so that the caller can select the
                // new variable.
                Global.Instance.RaiseEventAsync(Sender, eContext.Select_BaseData, new object[] { m_element });

                // Setting DialogResult closes a modal dialog; it is left unset when validation
                // fails, so the form stays open.
                DialogResult = DialogResult.OK;
            }
        }

        private void btEdit_Click(object sender, EventArgs e)
        {
            // Returns Ignore without creating anything, which the caller can tell apart from OK.
            DialogResult = DialogResult.Ignore;
        }

        private void cbNature_SelectionChangeCommitted(object sender, EventArgs e)
        {
            InitializeSuggestedDesc();
            // The description is refreshed before the type list is rebuilt; both use the nature
            // now selected.
            eNatureVar nature = (eNatureVar)Tables.NatureVarDefine.GetValue(cbNature.SelectedItem);
            InitComboTypeVar(nature);
        }

        /// <summary>
        /// Hands these labels, checkboxes and the button to the base form; the text box and the
        /// combos are not included.
        /// </summary>
        protected override LanguageElement[] GetLanguageElements()
        {
            return new LanguageElement[]{
                this.lbDescription,
                this.lbTypeVar,
                this.lbNature,
                this.ckReadable,
                this.ckWriteable,
                this.btCreate
            };
        }

        public object Sender { get; set; }
        public Module Module { get; set; }

        /// <summary>
        /// Read only in InitializeComboBoxs and InitComboTypeVar, so changes after load take effect
        /// only when the type list is rebuilt.
        /// </summary>
        List<object> m_filterType = new List<object>();
        public List<object> FilterType
        {
            get { return m_filterType; }
            set { m_filterType = value; }
        }
        /// <summary>
        /// Used only at load time; InitComboNature rebuilds the nature list from the full table and
        /// ignores this filter.
        /// </summary>
        List<object> m_filterNature = new List<object>();
        public List<object> FilterNature
        {
            get { return m_filterNature; }
            set { m_filterNature = value; }
        }
        VariableCode m_element = null;
    }
}
