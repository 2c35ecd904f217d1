/*
 * A small dialog that adds one description entry to the wizard-library dictionary picked by
 * TypeList, or opens an editor for that dictionary. The caller sets TypeList, SuggestedText and
 * Sender before showing it. On load a fresh element is filled with SuggestedText and shown
 * selected in the text box. Add stores the trimmed text in that element, appends it to the list,
 * raises the refresh and selection events and closes with OK. The edit button opens the dictionary
 * editor modally, then raises autosave and refresh events and also closes with OK.
 */
using EvvaRio.CustomControls;
using EvvaRio.FormBase;
using ObvaRo.Data;
using MetroFramework.Forms;
using System;
using System.Windows.Forms;

namespace EvvaRio.Forms.Administrator
{
    public partial class FormNewBaseData : FormBaseMetro
    {
        /// <summary>
        /// Passed as the sender when the selection event for the new element is raised.
        /// </summary>
        private object m_sender;
        private ComboBoxDictionary.eTypeList m_typeList;
        /// <summary>
        /// Replaced on every load; the same instance is added to the list and sent in the selection
        /// event.
        /// </summary>
        private ObvaRo.Data.Base_Class.BaseData m_element = new ObvaRo.Data.Base_Class.BaseData();
        private string m_suggestedText = string.Empty;

        public FormNewBaseData()
        {
            InitializeComponent();
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            m_manual = false;
            // Runs on each load, so a reused dialog starts again from a fresh element and the
            // current SuggestedText.
            this.Initialize();
        }

        private void Initialize()
        {
            m_element = new ObvaRo.Data.Base_Class.BaseData();
            m_element.Desc = SuggestedText;

            m_manual = true;
            DetailUpDate();
            m_manual = false;
        }

        private void DetailUpDate()
        {
            this.txtDesc.Text = m_element.Desc;
            // The whole suggestion is selected before focusing, so typing replaces it rather than
            // appending to it.
            txtDesc.SelectAll();
            txtDesc.Focus();
        }

        private void btCreate_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only input adds nothing and leaves the dialog open with the
            // cursor in the text box.
            if (string.IsNullOrEmpty(txtDesc.Text.Trim()))
            {
                txtDesc.Focus();
                return;
            }

            m_element.Desc = txtDesc.Text.Trim();
            BaseDataList.AddElement(m_element, false);

            // TypeList tells listeners which dictionary changed; the selection event is raised
            // asynchronously with the new element.
            RaiseEvent(RendaLia.Data.eContext.Refresh_BaseDataList, TypeList);
            Global.Instance.RaiseEventAsync(Sender, RendaLia.Data.eContext.Select_BaseData,
                new object[] { m_element });

            // Setting DialogResult closes the modal dialog and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }

        private void btEdit_Click(object sender, EventArgs e)
        {
            using (FormEditDictionary f = new FormEditDictionary())
            {
                // The editor works on the same collection that BaseDataList picks for the current
                // TypeList.
                f.Initialize(this.BaseDataList);
                f.SetTitle(this.TypeList.ToString());
                f.ShowDialog();


                // These events are raised after the editor closes whichever way it was closed, and
                // this dialog then closes with OK too.
                RaiseEvent(RendaLia.Data.eContext.Autosave, RendaLia.Enum.eAutoSaveType.WizardLibrary);
                RaiseEvent(RendaLia.Data.eContext.Refresh_BaseDataList, TypeList);

                DialogResult = DialogResult.OK;
            }
        }

        public string SuggestedText
        {
            get { return m_suggestedText; }
            set { m_suggestedText = value; }
        }

        public object Sender
        {
            get { return m_sender; }
            set { m_sender = value; }
        }

        public ComboBoxDictionary.eTypeList TypeList
        {
            get { return m_typeList; }
            // The setter also sets the window title to the enum name, for example "Category".
            set { m_typeList = value;this.Text = value.ToString(); }
        }
        /// <summary>
        /// Maps TypeList to a library collection, for example SubCategory gives
        /// SubCategoryCollection; any other value gives a new empty list that nothing else holds.
        /// </summary>
        private BaseDataList BaseDataList
        {
            get
            {
                switch (TypeList)
                {
                    case ComboBoxDictionary.eTypeList.Category:
                        return Global.Instance.WizardLibrary.CategoryCollection;

                    case ComboBoxDictionary.eTypeList.SubCategory:
                        return Global.Instance.WizardLibrary.SubCategoryCollection;

                    case ComboBoxDictionary.eTypeList.Action:
                        return Global.Instance.WizardLibrary.ActionCollection;

                    default: return new BaseDataList();
                }
            }
        }
        /// <summary>
        /// Only the label and the Add button are returned for translation; the text box keeps the
        /// user's text.
        /// </summary>
        protected override Language.Data.LanguageElement[] GetLanguageElements()
        {
            return new Language.Data.LanguageElement[] { lbDescription, btCreate };
        }
    }
}
