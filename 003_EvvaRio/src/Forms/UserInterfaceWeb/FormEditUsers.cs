/*
 * Edits the loaded project's user accounts in a list-and-detail form. Selecting a grid row puts a
 * copy of that user into m_element, and OnDetailUpdate then fills the controls from it. Each
 * control's change handler records history and writes one field back into that copy. CheckDetail
 * accepts the copy only when its normalized user name is unique, and OnAddElement and OnBtDelete
 * change the project's user collection and then raise a save. When built with loadPrj, the form
 * loads the project itself in OnLoad and asks about saving in OnClosing.
 */
using System;
using MetroFramework.Forms;
using System.ComponentModel;
using System.Windows.Forms;
using EvvaRio.FormBase;
using System.Collections.Generic;
using Language.Data;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using ObvaRo.Interface;
using EvvaRio.CustomControls;
using ObvaRo.Enum;
using System.Linq;
using EvvaRio;
using RendaLia;
using Tables = ObvaRo.Enum.Tables;

namespace EvvaRio.Forms.UserInterfaceWeb
{
    public class FormEditUsers : FormBaseList
    {
        #region VARIABLES
        /// <summary>
        /// True when this form opened the project itself; it is cleared when loading fails so that
        /// OnClosing does not offer to save a project that never loaded.
        /// </summary>
        private bool m_loadPrj;

        /// <summary>
        /// Working user for the detail panel: a copy of the selected row's user or a fresh user
        /// from OnBtNew, so edits never touch the listed object directly.
        /// </summary>
        private User m_element;
        /// <summary>
        /// Only stored and handed back through SetElementOld and GetElementOld for the base form.
        /// </summary>
        private User m_elementOld;
        #endregion

        #region PRIVATE
        /// <summary>
        /// Normalizes a typed user name by trimming it and turning each inner space into an
        /// underscore, so "  ana lopez " becomes "ana_lopez"; tabs inside the name are kept, and a
        /// null value throws.
        /// </summary>
        private string GetUserName(string value)
        {
            return value.Trim().Replace(' ', '_').Trim();
        }

        /// <summary>
        /// Only the labels and the group box are listed here; the text boxes and combo boxes are
        /// not included.
        /// </summary>
        protected override LanguageElement[] OnGetLanguageElements()
        {
            return new LanguageElement[]
            {
              this.gbInfo, this.lbUserName, this.lbName, this.lbPassword, this.lbLanguage, this.lbContacts, this.lbEmail,
              this.lbMobile, this.lbMeasuresFormats, this.lbTemperature, this.lbCurrent, this.lbLuminosity,
              this.lbDateTimeFormats, this.lbDate, this.lbTime, lbFirstWeekDay
            };
        }
        #endregion

        #region PROPERTIES
        /// <summary>
        /// Read from Global on every access, so it always reflects the project currently loaded
        /// rather than a cached collection.
        /// </summary>
        private Users m_elements
        {
            get { return Global.Instance.Project.UserInterfaceManager.Users; }
        }
        #endregion

        #region EVENTS
        #region CONSTRUCTOR - LOAD
        /// <summary>
        /// loadPrj defaults to false, for the case where the project is already loaded and the form
        /// only edits it; copy and paste are switched off.
        /// </summary>
        public FormEditUsers(bool loadPrj = false)
        {
            InitializeComponent();

            m_enableCopyPaste = false;
            m_loadPrj = loadPrj;
        }

        protected override void OnLoad(EventArgs e)
        {
            if (m_loadPrj)
            {
                // The development type and window-manager flag are set before ProjectLoad runs.
                Global.Instance.DevelopmentType = RendaLia.Enum.eGlobalType.Development_UserInterfaceWeb_Users;
                Global.Instance.ShowWindowsManager = false;
                //Cargamos configuración y proyecto.
                if (!Global.Instance.ProjectLoad(this, Text, null))
                {
                    // Returning here skips the combo setup and base.OnLoad, and the cleared flag
                    // keeps OnClosing from calling CheckNeedSavePrj during Close.
                    m_loadPrj = false;
                    Close();
                    return;
                }
            }

            // Runs only when no project load was needed or the load succeeded, and before
            // base.OnLoad.
            InitializeComboBoxs();

            base.OnLoad(e);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Closing is cancelled when ProjectCheckNeedSave returns false; forms that did not
            // load the project close without this check.
            if (m_loadPrj)
                e.Cancel = !CheckNeedSavePrj();

            base.OnClosing(e);
        }
        #endregion

        #region PROJECT
        private bool CheckNeedSavePrj()
        {
            //Preguntamos si quiere grabar los cambios.
            return (Global.Instance.ProjectCheckNeedSave(this, Text, false));
        }
        #endregion

        #region COMBOBOXS
        void InitializeComboBoxs()
        {
            // The designer sets Event to true on the language combo, and this turns it off.
            cbLanguage.Event = false;
            // Each combo is bound to its define table; the handlers map SelectedItem back with
            // GetValue, and OnDetailUpdate maps a stored value to an item with GetItem.
            cbTemperature.DataSource = Tables.MeasureTemperatureDefine;
            cbCurrent.DataSource = Tables.MeasureCurrentDefine;
            cbLuminosity.DataSource = Tables.MeasureLuminosityDefine;
            cbDate.DataSource = Tables.FormatDateDefine;
            cbTime.DataSource = Tables.FormatTimeDefine;
            cbFWD.DataSource = Tables.FormatFirstWeekDayDefine;
        }
        #endregion

        #region INFO - EVENTS
        /// <summary>
        /// Every handler in this region follows the same order: it returns while m_manual is set
        /// during programmatic fills, calls OnHistoryDo before the change, writes one field of
        /// m_element, then refreshes the buttons.
        /// </summary>
        private void txtUserName_TextChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            OnHistoryDo();

            // The normalized name is stored while the box keeps the raw text, so "a b" is shown as
            // typed but saved as "a_b".
            m_element.UserName = GetUserName(txtUserName.Text);
            SetButtonsStatus();
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            OnHistoryDo();

            m_element.Desc = txtName.Text.Trim();
            SetButtonsStatus();
        }

        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            OnHistoryDo();

            // The password is stored trimmed, so leading or trailing spaces typed into it are
            // dropped.
            m_element.Password = txtPassword.Text.Trim();
            SetButtonsStatus();
        }

        private void cbLanguage_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            OnHistoryDo();

            m_element.Language = cbLanguage.GetLanguage();
            SetButtonsStatus();
        }

        private void txtEmail_TextChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            OnHistoryDo();

            m_element.Contacts.Email = txtEmail.Text.Trim();
            SetButtonsStatus();
        }

        private void txtMobile_TextChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            OnHistoryDo();

            m_element.Contacts.Mobile = txtMobile.Text.Trim();
            SetButtonsStatus();
        }

        private void cbTemperature_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            OnHistoryDo();

            // The table turns the chosen item back into its enum value; the same pattern is used
            // for current, luminosity, date, time and first week day.
            m_element.MeasuresFormats.Temperature = (eMeasureTemperature)Tables.MeasureTemperatureDefine.GetValue(cbTemperature.SelectedItem);
            SetButtonsStatus();
        }

        private void cbCurrent_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            OnHistoryDo();

            m_element.MeasuresFormats.Current = (eMeasureCurrent)Tables.MeasureCurrentDefine.GetValue(cbCurrent.SelectedItem);
            SetButtonsStatus();
        }

        private void cbLuminosity_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            OnHistoryDo();

            m_element.MeasuresFormats.Luminosity = (eMeasureLuminosity)Tables.MeasureLuminosityDefine.GetValue(cbLuminosity.SelectedItem);
            SetButtonsStatus();
        }

        private void cbDate_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            OnHistoryDo();

            m_element.DateTimeFormats.Date = (eFormatDate)Tables.FormatDateDefine.GetValue(cbDate.SelectedItem);
            SetButtonsStatus();
        }

        private void cbTime_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            OnHistoryDo();

            m_element.DateTimeFormats.Time = (eFormatTime)Tables.FormatTimeDefine.GetValue(cbTime.SelectedItem);
            SetButtonsStatus();
        }

        private void cbFWD_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            OnHistoryDo();

            m_element.DateTimeFormats.FirstWeekDay = (eFormatFirstWeekDay)Tables.FormatFirstWeekDayDefine.GetValue(cbFWD.SelectedItem);
            SetButtonsStatus();
        }
        #endregion
        #endregion

        #region OVERRIDES
        /// <summary>
        /// The base values are discarded, so each grid row carries only the user name.
        /// </summary>
        protected override List<object> GetDataSet(IBaseData item)
        {
            List<object> values = base.GetDataSet(item);
            values.Clear();

            User user = (User)item;
            values.Add(user.UserName);

            return values;
        }

        /// <summary>
        /// The description is given as the extra text shown alongside the user name.
        /// </summary>
        protected override string GetExtraText(IBaseData item)
        {
            User user = (User)item;
            return user.Desc;
        }

        /// <summary>
        /// After the base state is set, Delete is disabled for guest users; with no current user,
        /// the base state is left as it is.
        /// </summary>
        protected override void SetButtonsStatus()
        {
            base.SetButtonsStatus();

            if (m_element == null)
                return;

            SetEnableDelete(!m_element.Guest);
        }

        /// <summary>
        /// A null row clears the working user; otherwise the user is copied so that edits stay off
        /// the listed object.
        /// </summary>
        protected override void OnSelectionElement(DataGridViewRow row)
        {
            if (row == null)
                m_element = null;
            else
                m_element = Copy<User>(row.Tag);
        }

        /// <summary>
        /// m_manual is raised while the controls are filled; without it every assignment would fire
        /// its handler, record history and write the value straight back.
        /// </summary>
        protected override void OnDetailUpdate()
        {
            base.OnDetailUpdate();

            if (m_element == null)
                return;

            m_manual = true;

            txtUserName.Text = m_element.UserName;
            // For guest users the user name and password are shown but cannot be edited.
            txtUserName.Enabled = !m_element.Guest;
            txtUserName.SelectAll();
            txtUserName.Focus();
            txtName.Text = m_element.Desc;
            txtPassword.Text = m_element.Password;
            txtPassword.Enabled = !m_element.Guest;
            cbLanguage.SetLanguage(m_element.Language);
            txtEmail.Text = m_element.Contacts.Email;
            txtMobile.Text = m_element.Contacts.Mobile;
            cbTemperature.SelectedItem = Tables.MeasureTemperatureDefine.GetItem(m_element.MeasuresFormats.Temperature);
            cbCurrent.SelectedItem = Tables.MeasureCurrentDefine.GetItem(m_element.MeasuresFormats.Current);
            cbLuminosity.SelectedItem = Tables.MeasureLuminosityDefine.GetItem(m_element.MeasuresFormats.Luminosity);
            cbDate.SelectedItem = Tables.FormatDateDefine.GetItem(m_element.DateTimeFormats.Date);
            cbTime.SelectedItem = Tables.FormatTimeDefine.GetItem(m_element.DateTimeFormats.Time);
            cbFWD.SelectedItem = Tables.FormatFirstWeekDayDefine.GetItem(m_element.DateTimeFormats.FirstWeekDay);

            m_manual = false;
        }

        protected override void OnInitializeButtons()
        {
            base.OnInitializeButtons();

            // Undo and Redo are hidden, while the handlers still call OnHistoryDo.
            btUndo.Visible = false;
            btRedo.Visible = false;
        }

        /// <summary>
        /// Built from the project's user collection on each read, so counts such as the one in
        /// OnBtNew follow adds and deletes.
        /// </summary>
        protected override BaseDataList Elements
        {
            get { return m_elements.GetBaseList(); }
        }

        /// <summary>
        /// Validates the name as stored, not as typed: "ana lopez" is checked as "ana_lopez".
        /// </summary>
        protected override bool CheckDetail()
        {
            //Comprobamos que el valor sea correcto.
            string user = GetUserName(txtUserName.Text);
            // Passes only for a non-empty normalized name that Contains does not report as a
            // UserName in the collection, checked together with the working user's ID.
            if ((!String.IsNullOrEmpty(user)) && (!m_elements.Contains("UserName", user, m_element.ID)))
                return true;

            // On failure the user name box is selected and focused so the name can be corrected.
            txtUserName.SelectAll();
            txtUserName.Focus();
            return false;
        }

        /// <summary>
        /// Creates a user that is not yet added to the collection; OnAddElement adds it later.
        /// </summary>
        protected override void OnBtNew()
        {
            m_element = new User();
            // The description is the NEW_USER label plus the count plus one, so with three users
            // it ends in " 4".
            m_element.Desc = String.Format("{0} {1}", Global.Instance.DefineLabels.GetValue(RendaLia.ID_Label.NEW_USER), Elements.Count + 1);

            txtName.SelectAll();
            txtName.Focus();
        }

        protected override void OnAddElement(BaseData element)
        {
            // The user is added with the flag true, and a save is raised right away.
            m_elements.AddElement(element as User, true);
            RaiseEventSave();
        }

        protected override void OnBtDelete()
        {
            // After deletion the form switches to a fresh new user so that m_element no longer
            // refers to the removed one, and then raises a save.
            m_elements.DeleteElement(m_element);
            OnBtNew();
            RaiseEventSave();
        }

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
            m_element = (User)value;
        }

        protected override void SetElementOld(BaseData value)
        {
            m_elementOld = (User)value;
        }
        #endregion

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here, and only on an explicit Dispose; the
            // base form disposes the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region Designer
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbInfo = new MetroFramework.Controls.MetroGroupBox();
            this.lbName = new MetroFramework.Controls.MetroLabel();
            this.txtName = new MetroFramework.Controls.MetroTextBox();
            this.scMain = new MetroFramework.Controls.MetroSplitContainer();
            this.metroDBLayoutPanel2 = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.cbLanguage = new EvvaRio.CustomControls.ComboBoxLanguage();
            this.lbContacts = new MetroFramework.Controls.MetroLabel();
            this.lbPassword = new MetroFramework.Controls.MetroLabel();
            this.lbEmail = new MetroFramework.Controls.MetroLabel();
            this.txtPassword = new MetroFramework.Controls.MetroTextBox();
            this.lbMobile = new MetroFramework.Controls.MetroLabel();
            this.txtEmail = new MetroFramework.Controls.MetroTextBox();
            this.txtMobile = new MetroFramework.Controls.MetroTextBox();
            this.lbMeasuresFormats = new MetroFramework.Controls.MetroLabel();
            this.lbTemperature = new MetroFramework.Controls.MetroLabel();
            this.lbCurrent = new MetroFramework.Controls.MetroLabel();
            this.lbLuminosity = new MetroFramework.Controls.MetroLabel();
            this.lbDateTimeFormats = new MetroFramework.Controls.MetroLabel();
            this.lbDate = new MetroFramework.Controls.MetroLabel();
            this.lbTime = new MetroFramework.Controls.MetroLabel();
            this.lbFirstWeekDay = new MetroFramework.Controls.MetroLabel();
            this.lbLanguage = new MetroFramework.Controls.MetroLabel();
            this.cbTemperature = new EvvaRio.CustomControls.ComboBoxBase();
            this.cbCurrent = new EvvaRio.CustomControls.ComboBoxBase();
            this.cbLuminosity = new EvvaRio.CustomControls.ComboBoxBase();
            this.cbDate = new EvvaRio.CustomControls.ComboBoxBase();
            this.cbTime = new EvvaRio.CustomControls.ComboBoxBase();
            this.cbFWD = new EvvaRio.CustomControls.ComboBoxBase();
            this.lbUserName = new MetroFramework.Controls.MetroLabel();
            this.txtUserName = new MetroFramework.Controls.MetroTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_main)).BeginInit();
            this.splitContainer_main.Panel2.SuspendLayout();
            this.splitContainer_main.SuspendLayout();
            this.panel_control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.gbInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.metroDBLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer_main
            // 
            this.splitContainer_main.Size = new System.Drawing.Size(592, 506);
            this.splitContainer_main.SplitterDistance = 227;
            // 
            // panel_control
            // 
            this.panel_control.Controls.Add(this.gbInfo);
            this.panel_control.Size = new System.Drawing.Size(361, 475);
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.scMain);
            this.gbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbInfo.Location = new System.Drawing.Point(0, 0);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Padding = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.gbInfo.Size = new System.Drawing.Size(361, 475);
            this.gbInfo.TabIndex = 0;
            this.gbInfo.TabStop = false;
            this.gbInfo.Text = "Info";
            this.gbInfo.UseStyleColors = true;
            // 
            // lbName
            // 
            this.lbName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbName.AutoSize = true;
            this.lbName.FontSizeCustom = 0F;
            this.lbName.Location = new System.Drawing.Point(3, 65);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(74, 19);
            this.lbName.TabIndex = 0;
            this.lbName.Text = "Description";
            // 
            // txtName
            // 
            this.txtName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtName.Lines = new string[0];
            this.txtName.Location = new System.Drawing.Point(130, 63);
            this.txtName.MaxLength = 32767;
            this.txtName.Name = "txtName";
            this.txtName.PasswordChar = '\0';
            this.txtName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtName.SelectedText = "";
            this.txtName.Size = new System.Drawing.Size(222, 24);
            this.txtName.TabIndex = 2;
            this.txtName.UseSelectable = true;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // scMain
            // 
            this.scMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scMain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.scMain.IsSplitterFixed = true;
            this.scMain.Location = new System.Drawing.Point(3, 20);
            this.scMain.Name = "scMain";
            this.scMain.Panel1Collapsed = true;
            this.scMain.Panel2.Controls.Add(this.metroDBLayoutPanel2);
            this.scMain.Size = new System.Drawing.Size(355, 452);
            this.scMain.SplitterDistance = 156;
            this.scMain.TabIndex = 3;
            this.scMain.UseSelectable = true;
            // 
            // metroDBLayoutPanel2
            // 
            this.metroDBLayoutPanel2.ColumnCount = 2;
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.metroDBLayoutPanel2.Controls.Add(this.cbLanguage, 1, 3);
            this.metroDBLayoutPanel2.Controls.Add(this.lbContacts, 0, 4);
            this.metroDBLayoutPanel2.Controls.Add(this.lbEmail, 0, 5);
            this.metroDBLayoutPanel2.Controls.Add(this.lbMobile, 0, 6);
            this.metroDBLayoutPanel2.Controls.Add(this.txtEmail, 1, 5);
            this.metroDBLayoutPanel2.Controls.Add(this.txtMobile, 1, 6);
            this.metroDBLayoutPanel2.Controls.Add(this.lbMeasuresFormats, 0, 7);
            this.metroDBLayoutPanel2.Controls.Add(this.lbTemperature, 0, 8);
            this.metroDBLayoutPanel2.Controls.Add(this.lbCurrent, 0, 9);
            this.metroDBLayoutPanel2.Controls.Add(this.lbLuminosity, 0, 10);
            this.metroDBLayoutPanel2.Controls.Add(this.lbDateTimeFormats, 0, 11);
            this.metroDBLayoutPanel2.Controls.Add(this.lbDate, 0, 12);
            this.metroDBLayoutPanel2.Controls.Add(this.lbTime, 0, 13);
            this.metroDBLayoutPanel2.Controls.Add(this.lbFirstWeekDay, 0, 14);
            this.metroDBLayoutPanel2.Controls.Add(this.lbLanguage, 0, 3);
            this.metroDBLayoutPanel2.Controls.Add(this.cbTemperature, 1, 8);
            this.metroDBLayoutPanel2.Controls.Add(this.cbCurrent, 1, 9);
            this.metroDBLayoutPanel2.Controls.Add(this.cbLuminosity, 1, 10);
            this.metroDBLayoutPanel2.Controls.Add(this.cbDate, 1, 12);
            this.metroDBLayoutPanel2.Controls.Add(this.cbTime, 1, 13);
            this.metroDBLayoutPanel2.Controls.Add(this.cbFWD, 1, 14);
            this.metroDBLayoutPanel2.Controls.Add(this.lbUserName, 0, 0);
            this.metroDBLayoutPanel2.Controls.Add(this.txtUserName, 1, 0);
            this.metroDBLayoutPanel2.Controls.Add(this.lbName, 0, 2);
            this.metroDBLayoutPanel2.Controls.Add(this.lbPassword, 0, 1);
            this.metroDBLayoutPanel2.Controls.Add(this.txtName, 1, 2);
            this.metroDBLayoutPanel2.Controls.Add(this.txtPassword, 1, 1);
            this.metroDBLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroDBLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.metroDBLayoutPanel2.Name = "metroDBLayoutPanel2";
            this.metroDBLayoutPanel2.RowCount = 15;
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel2.Size = new System.Drawing.Size(355, 452);
            this.metroDBLayoutPanel2.TabIndex = 3;
            // 
            // cbLanguage
            // 
            this.cbLanguage.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbLanguage.Event = true;
            this.cbLanguage.FormattingEnabled = true;
            this.cbLanguage.ImageItem = false;
            this.cbLanguage.ImageList = null;
            this.cbLanguage.ItemHeight = 23;
            this.cbLanguage.Languages = null;
            this.cbLanguage.Location = new System.Drawing.Point(130, 93);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Nullable = false;
            this.cbLanguage.Size = new System.Drawing.Size(222, 29);
            this.cbLanguage.TabIndex = 3;
            this.cbLanguage.UseSelectable = true;
            this.cbLanguage.SelectionChangeCommitted += new System.EventHandler(this.cbLanguage_SelectionChangeCommitted);
            // 
            // lbContacts
            // 
            this.lbContacts.AutoSize = true;
            this.lbContacts.FontSizeCustom = 0F;
            this.lbContacts.Location = new System.Drawing.Point(3, 125);
            this.lbContacts.Name = "lbContacts";
            this.lbContacts.Size = new System.Drawing.Size(59, 19);
            this.lbContacts.TabIndex = 13;
            this.lbContacts.Text = "Contacts";
            this.lbContacts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbContacts.UseStyleColors = true;
            // 
            // lbPassword
            // 
            this.lbPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbPassword.AutoSize = true;
            this.lbPassword.FontSizeCustom = 0F;
            this.lbPassword.Location = new System.Drawing.Point(3, 35);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(64, 19);
            this.lbPassword.TabIndex = 0;
            this.lbPassword.Text = "Password";
            this.lbPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbEmail
            // 
            this.lbEmail.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbEmail.AutoSize = true;
            this.lbEmail.FontSizeCustom = 0F;
            this.lbEmail.Location = new System.Drawing.Point(12, 149);
            this.lbEmail.Margin = new System.Windows.Forms.Padding(12, 0, 3, 0);
            this.lbEmail.Name = "lbEmail";
            this.lbEmail.Size = new System.Drawing.Size(41, 19);
            this.lbEmail.TabIndex = 13;
            this.lbEmail.Text = "Email";
            this.lbEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPassword
            // 
            this.txtPassword.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtPassword.Lines = new string[0];
            this.txtPassword.Location = new System.Drawing.Point(130, 33);
            this.txtPassword.MaxLength = 32767;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '\0';
            this.txtPassword.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPassword.SelectedText = "";
            this.txtPassword.Size = new System.Drawing.Size(222, 24);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.UseSelectable = true;
            this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
            // 
            // lbMobile
            // 
            this.lbMobile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbMobile.AutoSize = true;
            this.lbMobile.FontSizeCustom = 0F;
            this.lbMobile.Location = new System.Drawing.Point(12, 179);
            this.lbMobile.Margin = new System.Windows.Forms.Padding(12, 0, 3, 0);
            this.lbMobile.Name = "lbMobile";
            this.lbMobile.Size = new System.Drawing.Size(50, 19);
            this.lbMobile.TabIndex = 13;
            this.lbMobile.Text = "Mobile";
            this.lbMobile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtEmail
            // 
            this.txtEmail.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtEmail.Lines = new string[0];
            this.txtEmail.Location = new System.Drawing.Point(130, 147);
            this.txtEmail.MaxLength = 32767;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.PasswordChar = '\0';
            this.txtEmail.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtEmail.SelectedText = "";
            this.txtEmail.Size = new System.Drawing.Size(222, 24);
            this.txtEmail.TabIndex = 4;
            this.txtEmail.UseSelectable = true;
            this.txtEmail.TextChanged += new System.EventHandler(this.txtEmail_TextChanged);
            // 
            // txtMobile
            // 
            this.txtMobile.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtMobile.Lines = new string[0];
            this.txtMobile.Location = new System.Drawing.Point(130, 177);
            this.txtMobile.MaxLength = 32767;
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.PasswordChar = '\0';
            this.txtMobile.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMobile.SelectedText = "";
            this.txtMobile.Size = new System.Drawing.Size(222, 24);
            this.txtMobile.TabIndex = 5;
            this.txtMobile.UseSelectable = true;
            this.txtMobile.TextChanged += new System.EventHandler(this.txtMobile_TextChanged);
            // 
            // lbMeasuresFormats
            // 
            this.lbMeasuresFormats.AutoSize = true;
            this.lbMeasuresFormats.FontSizeCustom = 0F;
            this.lbMeasuresFormats.Location = new System.Drawing.Point(3, 204);
            this.lbMeasuresFormats.Name = "lbMeasuresFormats";
            this.lbMeasuresFormats.Size = new System.Drawing.Size(116, 19);
            this.lbMeasuresFormats.TabIndex = 13;
            this.lbMeasuresFormats.Text = "Measures Formats";
            this.lbMeasuresFormats.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbMeasuresFormats.UseStyleColors = true;
            // 
            // lbTemperature
            // 
            this.lbTemperature.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbTemperature.AutoSize = true;
            this.lbTemperature.FontSizeCustom = 0F;
            this.lbTemperature.Location = new System.Drawing.Point(12, 231);
            this.lbTemperature.Margin = new System.Windows.Forms.Padding(12, 0, 3, 0);
            this.lbTemperature.Name = "lbTemperature";
            this.lbTemperature.Size = new System.Drawing.Size(85, 19);
            this.lbTemperature.TabIndex = 13;
            this.lbTemperature.Text = "Temperature";
            this.lbTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCurrent
            // 
            this.lbCurrent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbCurrent.AutoSize = true;
            this.lbCurrent.FontSizeCustom = 0F;
            this.lbCurrent.Location = new System.Drawing.Point(12, 266);
            this.lbCurrent.Margin = new System.Windows.Forms.Padding(12, 0, 3, 0);
            this.lbCurrent.Name = "lbCurrent";
            this.lbCurrent.Size = new System.Drawing.Size(53, 19);
            this.lbCurrent.TabIndex = 13;
            this.lbCurrent.Text = "Current";
            this.lbCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbLuminosity
            // 
            this.lbLuminosity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbLuminosity.AutoSize = true;
            this.lbLuminosity.FontSizeCustom = 0F;
            this.lbLuminosity.Location = new System.Drawing.Point(12, 301);
            this.lbLuminosity.Margin = new System.Windows.Forms.Padding(12, 0, 3, 0);
            this.lbLuminosity.Name = "lbLuminosity";
            this.lbLuminosity.Size = new System.Drawing.Size(70, 19);
            this.lbLuminosity.TabIndex = 13;
            this.lbLuminosity.Text = "Luminosity";
            this.lbLuminosity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDateTimeFormats
            // 
            this.lbDateTimeFormats.AutoSize = true;
            this.lbDateTimeFormats.FontSizeCustom = 0F;
            this.lbDateTimeFormats.Location = new System.Drawing.Point(3, 328);
            this.lbDateTimeFormats.Name = "lbDateTimeFormats";
            this.lbDateTimeFormats.Size = new System.Drawing.Size(121, 19);
            this.lbDateTimeFormats.TabIndex = 13;
            this.lbDateTimeFormats.Text = "Date Time Formats";
            this.lbDateTimeFormats.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbDateTimeFormats.UseStyleColors = true;
            // 
            // lbDate
            // 
            this.lbDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbDate.AutoSize = true;
            this.lbDate.FontSizeCustom = 0F;
            this.lbDate.Location = new System.Drawing.Point(12, 355);
            this.lbDate.Margin = new System.Windows.Forms.Padding(12, 0, 3, 0);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(36, 19);
            this.lbDate.TabIndex = 13;
            this.lbDate.Text = "Date";
            this.lbDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTime
            // 
            this.lbTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbTime.AutoSize = true;
            this.lbTime.FontSizeCustom = 0F;
            this.lbTime.Location = new System.Drawing.Point(12, 390);
            this.lbTime.Margin = new System.Windows.Forms.Padding(12, 0, 3, 0);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(38, 19);
            this.lbTime.TabIndex = 13;
            this.lbTime.Text = "Time";
            this.lbTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbFirstWeekDay
            // 
            this.lbFirstWeekDay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbFirstWeekDay.AutoSize = true;
            this.lbFirstWeekDay.FontSizeCustom = 0F;
            this.lbFirstWeekDay.Location = new System.Drawing.Point(12, 425);
            this.lbFirstWeekDay.Margin = new System.Windows.Forms.Padding(12, 0, 3, 0);
            this.lbFirstWeekDay.Name = "lbFirstWeekDay";
            this.lbFirstWeekDay.Size = new System.Drawing.Size(91, 19);
            this.lbFirstWeekDay.TabIndex = 13;
            this.lbFirstWeekDay.Text = "First week day";
            this.lbFirstWeekDay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbLanguage
            // 
            this.lbLanguage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbLanguage.AutoSize = true;
            this.lbLanguage.FontSizeCustom = 0F;
            this.lbLanguage.Location = new System.Drawing.Point(3, 98);
            this.lbLanguage.Name = "lbLanguage";
            this.lbLanguage.Size = new System.Drawing.Size(66, 19);
            this.lbLanguage.TabIndex = 13;
            this.lbLanguage.Text = "Language";
            this.lbLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbTemperature
            // 
            this.cbTemperature.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbTemperature.FormattingEnabled = true;
            this.cbTemperature.ImageItem = false;
            this.cbTemperature.ImageList = null;
            this.cbTemperature.ItemHeight = 23;
            this.cbTemperature.Location = new System.Drawing.Point(130, 226);
            this.cbTemperature.Name = "cbTemperature";
            this.cbTemperature.Nullable = false;
            this.cbTemperature.Size = new System.Drawing.Size(222, 29);
            this.cbTemperature.TabIndex = 6;
            this.cbTemperature.UseSelectable = true;
            this.cbTemperature.SelectionChangeCommitted += new System.EventHandler(this.cbTemperature_SelectionChangeCommitted);
            // 
            // cbCurrent
            // 
            this.cbCurrent.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbCurrent.FormattingEnabled = true;
            this.cbCurrent.ImageItem = false;
            this.cbCurrent.ImageList = null;
            this.cbCurrent.ItemHeight = 23;
            this.cbCurrent.Location = new System.Drawing.Point(130, 261);
            this.cbCurrent.Name = "cbCurrent";
            this.cbCurrent.Nullable = false;
            this.cbCurrent.Size = new System.Drawing.Size(222, 29);
            this.cbCurrent.TabIndex = 7;
            this.cbCurrent.UseSelectable = true;
            this.cbCurrent.SelectionChangeCommitted += new System.EventHandler(this.cbCurrent_SelectionChangeCommitted);
            // 
            // cbLuminosity
            // 
            this.cbLuminosity.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbLuminosity.FormattingEnabled = true;
            this.cbLuminosity.ImageItem = false;
            this.cbLuminosity.ImageList = null;
            this.cbLuminosity.ItemHeight = 23;
            this.cbLuminosity.Location = new System.Drawing.Point(130, 296);
            this.cbLuminosity.Name = "cbLuminosity";
            this.cbLuminosity.Nullable = false;
            this.cbLuminosity.Size = new System.Drawing.Size(222, 29);
            this.cbLuminosity.TabIndex = 8;
            this.cbLuminosity.UseSelectable = true;
            this.cbLuminosity.SelectionChangeCommitted += new System.EventHandler(this.cbLuminosity_SelectionChangeCommitted);
            // 
            // cbDate
            // 
            this.cbDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbDate.FormattingEnabled = true;
            this.cbDate.ImageItem = false;
            this.cbDate.ImageList = null;
            this.cbDate.ItemHeight = 23;
            this.cbDate.Location = new System.Drawing.Point(130, 350);
            this.cbDate.Name = "cbDate";
            this.cbDate.Nullable = false;
            this.cbDate.Size = new System.Drawing.Size(222, 29);
            this.cbDate.TabIndex = 9;
            this.cbDate.UseSelectable = true;
            this.cbDate.SelectionChangeCommitted += new System.EventHandler(this.cbDate_SelectionChangeCommitted);
            // 
            // cbTime
            // 
            this.cbTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbTime.FormattingEnabled = true;
            this.cbTime.ImageItem = false;
            this.cbTime.ImageList = null;
            this.cbTime.ItemHeight = 23;
            this.cbTime.Location = new System.Drawing.Point(130, 385);
            this.cbTime.Name = "cbTime";
            this.cbTime.Nullable = false;
            this.cbTime.Size = new System.Drawing.Size(222, 29);
            this.cbTime.TabIndex = 10;
            this.cbTime.UseSelectable = true;
            this.cbTime.SelectionChangeCommitted += new System.EventHandler(this.cbTime_SelectionChangeCommitted);
            // 
            // cbFWD
            // 
            this.cbFWD.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbFWD.FormattingEnabled = true;
            this.cbFWD.ImageItem = false;
            this.cbFWD.ImageList = null;
            this.cbFWD.ItemHeight = 23;
            this.cbFWD.Location = new System.Drawing.Point(130, 420);
            this.cbFWD.Name = "cbFWD";
            this.cbFWD.Nullable = false;
            this.cbFWD.Size = new System.Drawing.Size(222, 29);
            this.cbFWD.TabIndex = 11;
            this.cbFWD.UseSelectable = true;
            this.cbFWD.SelectionChangeCommitted += new System.EventHandler(this.cbFWD_SelectionChangeCommitted);
            // 
            // lbUserName
            // 
            this.lbUserName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbUserName.AutoSize = true;
            this.lbUserName.FontSizeCustom = 0F;
            this.lbUserName.Location = new System.Drawing.Point(3, 5);
            this.lbUserName.Name = "lbUserName";
            this.lbUserName.Size = new System.Drawing.Size(75, 19);
            this.lbUserName.TabIndex = 0;
            this.lbUserName.Text = "User Name";
            // 
            // txtUserName
            // 
            this.txtUserName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtUserName.Lines = new string[0];
            this.txtUserName.Location = new System.Drawing.Point(130, 3);
            this.txtUserName.MaxLength = 32767;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.PasswordChar = '\0';
            this.txtUserName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtUserName.SelectedText = "";
            this.txtUserName.Size = new System.Drawing.Size(222, 24);
            this.txtUserName.TabIndex = 0;
            this.txtUserName.UseSelectable = true;
            this.txtUserName.TextChanged += new System.EventHandler(this.txtUserName_TextChanged);
            // 
            // FormEditUsers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackImage = global::EvvaRio.Properties.Resources.User_Group_Man_Woman_75;
            this.BackImagePadding = new System.Windows.Forms.Padding(5, 3, 0, 0);
            this.BackMaxSize = 35;
            this.ClientSize = new System.Drawing.Size(602, 576);
            this.Name = "FormEditUsers";
            this.Tag = "";
            this.Text = "Users";
            this.TextShitfRight = 35;
            this.splitContainer_main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_main)).EndInit();
            this.splitContainer_main.ResumeLayout(false);
            this.panel_control.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.gbInfo.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            this.scMain.ResumeLayout(false);
            this.metroDBLayoutPanel2.ResumeLayout(false);
            this.metroDBLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Designer

        /// <summary>
        /// Container created in InitializeComponent and passed to the layout panel; Dispose
        /// releases it.
        /// </summary>
        private IContainer components;
        private MetroFramework.Controls.MetroGroupBox gbInfo;
        private MetroFramework.Controls.MetroLabel lbName;
        private MetroFramework.Controls.MetroTextBox txtName;
        private MetroFramework.Controls.MetroSplitContainer scMain;
        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel2;
        private MetroFramework.Controls.MetroLabel lbContacts;
        private MetroFramework.Controls.MetroLabel lbPassword;
        private MetroFramework.Controls.MetroLabel lbEmail;
        private MetroFramework.Controls.MetroTextBox txtPassword;
        private MetroFramework.Controls.MetroLabel lbMobile;
        private MetroFramework.Controls.MetroTextBox txtEmail;
        private MetroFramework.Controls.MetroTextBox txtMobile;
        private MetroFramework.Controls.MetroLabel lbMeasuresFormats;
        private MetroFramework.Controls.MetroLabel lbTemperature;
        private MetroFramework.Controls.MetroLabel lbCurrent;
        private MetroFramework.Controls.MetroLabel lbLuminosity;
        private MetroFramework.Controls.MetroLabel lbDateTimeFormats;
        private MetroFramework.Controls.MetroLabel lbDate;
        private MetroFramework.Controls.MetroLabel lbTime;
        private MetroFramework.Controls.MetroLabel lbFirstWeekDay;
        private MetroFramework.Controls.MetroLabel lbLanguage;
        private ComboBoxBase cbTemperature;
        private ComboBoxBase cbCurrent;
        private ComboBoxBase cbLuminosity;
        private ComboBoxBase cbDate;
        private ComboBoxBase cbTime;
        private ComboBoxBase cbFWD;
        private ComboBoxLanguage cbLanguage;
        private MetroFramework.Controls.MetroLabel lbUserName;
        private MetroFramework.Controls.MetroTextBox txtUserName;
    }
}
