/*
 * Edits a sorted list of BaseData entries whose only editable field is the description text box.
 * Selecting a row sets the current element from a Copy of the row's Tag. OnDetailUpdate fills the
 * text box with m_manual raised, so that filling the box is not treated as a user edit. Typing
 * records history, stores the trimmed text in Desc and refreshes the buttons. Adding or deleting
 * changes Elements, keeps it sorted where needed and raises a save event.
 */
using System;
using System.Windows.Forms;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using EvvaRio.CustomControls;
using EvvaRio.Tools;
using ObvaRo.Interface;
using EvvaRio.FormBase;
namespace EvvaRio.Forms.Administrator
{
    public partial class FormEditDictionary : FormBaseList
    {

        protected override BaseDataList Elements
        {
            get { return m_elements; }
        }

        private BaseDataList m_elements = new BaseDataList();

        public FormEditDictionary() {
            InitializeComponent();
            SwapSlitPanel();
        }

        public void Initialize(BaseDataList elements) {
            // The given list is used as is, so sorting it here also reorders the caller's list.
            m_elements = elements;
            m_elements.Sort(BaseData.DelegateSort);
        }

        protected override void OnLoad(EventArgs e){
            ShowInWindowsManager = false;
            base.OnLoad(e);
        }

        private void txtDesc_TextChanged(object sender, EventArgs e){
            // m_manual is raised while OnDetailUpdate fills the box, so changes made there return
            // here without recording history or changing Desc.
            if (m_manual) return;
            OnHistoryDo();
            m_element.Desc = txtDesc.Text.Trim();
            SetButtonsStatus();
        }

        protected override void OnSelectionElement(DataGridViewRow row) {
            if(row == null) {
                m_element = null;
                return;
            }
            // m_element comes from Copy<BaseData> of the row's Tag rather than from the Tag
            // itself.
            m_element = Copy<BaseData>(row.Tag);
        }

        protected override void OnDetailUpdate() {
            base.OnDetailUpdate();
            if(m_element == null) return;
            m_manual = true;
            txtDesc.Text = m_element.Desc;
            txtDesc.SelectAll();
            txtDesc.Focus();
            m_manual = false;
        }

		#region BtOption

        protected override void OnInitializeButtons() {
            base.OnInitializeButtons();
            // Undo and redo are hidden on this form, although text edits still call OnHistoryDo.
            btUndo.Visible = false;
            btRedo.Visible = false;
        }

        protected override bool CheckDetail() {
            string desc = txtDesc.Text.Trim();
            // Example: input made only of spaces trims to "", so the check fails and focus goes
            // back to the text box.
            if (string.IsNullOrEmpty(desc)) {
                txtDesc.SelectAll();
                txtDesc.Focus();
                return false;
            }
            return true;
        }

        protected override void OnBtNew() {

            // Starts a blank element; the text box is only selected and focused here, not cleared.
            m_element = new BaseData();
            txtDesc.SelectAll();
            txtDesc.Focus();
        }

        protected override void OnAddElement(BaseData element) {
            Elements.AddElement(element, false);
            // Re-sorting after each add keeps the list in the order Initialize set up.
            Elements.Sort(BaseData.DelegateSort);
            RaiseEventSave();
        }

        protected override void OnBtDelete() {
            Elements.DeleteElement(m_element);
            // After a deletion the form moves on to a fresh blank element before saving.
            OnBtNew();
            RaiseEventSave();
        }

        #endregion

		#region Cloning

		/// <summary>
		/// These two fields back the Get/Set overrides below, through which the base form reads and
		/// replaces the current and previous element.
		/// </summary>
		private BaseData m_element;
		private BaseData m_elementOld;

		protected override BaseData GetElement() {
			return m_element;
		}

		protected override BaseData GetElementOld() {
			return m_elementOld;
		}

		protected override void SetElement(BaseData value) {
			m_element = value;
		}

		protected override void SetElementOld(BaseData value) {
			m_elementOld = value;
		}


		#endregion

        public void SetTitle(string caption) {
            // Tag is "Dictionary" from the designer, so a caption of "Colors" gives the title
            // "Dictionary - Colors".
            Text = string.Format("{0} - {1}", this.Tag, caption);
        }
    }
}
