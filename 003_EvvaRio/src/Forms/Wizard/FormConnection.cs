/*
 * A modal dialog that edits one wizard Connection. The static ShowDialog creates the form and
 * calls Initialize to store the connection and the two images before showing it. OnLoad fills the
 * input and output radio lists from the connection's link lists. Checking an output link can
 * reveal an extra-stimulus combo box. OK passes the chosen links to WizardManager, asks the user
 * about duplicates, and then adds the connection.
 */
using ObvaRo.Data.Project;
using RendaLia;
using Language.Data;
using System;
using System.Drawing;
using System.Windows.Forms;

using ObvaRo.Data.Project.Wizard;
using ObvaRo.Data.Base_Class;
using ObvaRo.Interface;
using EvvaRio.Tools;

namespace EvvaRio.Forms.Wizard
{
    public partial class FormConnection : FormBase.FormBaseMetro
    {
        /// <summary>
        /// This is assigned by Initialize and passed by ref to SetConnections, which may replace
        /// the instance.
        /// </summary>
        private Connection m_connection;

        public FormConnection()
        {
            InitializeComponent();
        }

        #region Override Functions

        protected override LanguageElement[] GetLanguageElements()
        {
            // These elements are translated; in the base form only the labels among them get help
            // handlers.
            return new LanguageElement[] { lbStimulus, lbAction, lbExtraStimulus, btOK };
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // This runs after base.OnLoad, so theme and language are applied first. It needs
            // m_connection, which only the static ShowDialog sets through Initialize.
            InitializeGUI();
        }

        #endregion Override Functions

        #region Funciones comúnes

        private void Initialize(Connection connection, Image imageIn, Image imageOut)
        {
            m_connection = connection;

            pbIn.Image = imageIn;

            pbOut.Image = imageOut;
        }

        #endregion Funciones comúnes

        #region Funciones del GUI

        private void InitializeGUI()
        {
            //Update Controls on first time
            UpdateControls();

            frbVariableIn.OverrideToString(GetStringFormatIn);
            // Both lists are built with Connection.CanUsed; each formatter is set before its list
            // is filled.
            frbVariableIn.Initialiaze(m_connection.VariableLinkInList, Connection.CanUsed);

            frbVariableOut.OverrideToString(GetStringFormatOut);
            frbVariableOut.Initialiaze(m_connection.VariableLinkOutList, Connection.CanUsed);
        }

        public string GetStringFormatIn(BaseData data)
        {
            if (data is VariableLink)
            {
                VariableLink item = data as VariableLink;
                Template template = Global.Instance.Project.WizardManager.GetItem(item.GetChannelID(), true);

                // The channel prefix is added only when the template's data reports MoreObject and
                // there is more than one input link. Otherwise a VariableLink falls through and
                // shows Desc, not ToString.
                if (template.Data.MoreObject() && m_connection.VariableLinkInList.Count > 1)
                {
                    Guid id = template.GetChannelID(item.GetChannelID());
                    ObvaRo.Interface.IChannel channel = Global.Instance.Project.GetChannelByID(id);

                    return String.Format("{0} - {1}", channel.ToString(), item.ToString());
                }
            }

            return data.Desc;
        }

        public string GetStringFormatOut(BaseData data)
        {
            if (data is VariableLink)
            {
                VariableLink item = data as VariableLink;

                // Output links always show ToString, unlike the input side.
                return item.ToString();
            }

            return data.Desc;
        }

        private void frbVariableOut_CheckedChanged(object sender, EventArgs e)
        {
            // When the sender is not a VariableLink the cast gives null, and UpdateControls only
            // hides the extra-stimulus controls.
            VariableLink item = sender as VariableLink;
            UpdateControls(item);
        }

        private void UpdateControls(VariableLink item = null)
        {
            // The controls start hidden and are shown again only when the link's IdAction is in
            // ExtraStimulus.
            ShowExtraStimulus(false);

            if(item == null)
            {
                return;
            }

            if (m_connection.ExtraStimulus.Contains(item.IdAction))
            {
                ShowExtraStimulus(true);
                cbStimulus.Initialize(item.IdAction, m_connection.ExtraStimulus);
            }
        }

        private void ShowExtraStimulus(bool visible)
        {
            lbExtraStimulus.Visible = visible;
            cbStimulus.Visible = visible;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // A visible combo box with no selection keeps the dialog open and moves focus to it.
            if (cbStimulus.Visible && cbStimulus.SelectedItem == null)
            {
                cbStimulus.Focus();
                return;
            }
            
            Global.Instance.Project.WizardManager.SetConnections(Global.Instance.Project, ref m_connection, frbVariableIn.GetElementChecked() as VariableLink, frbVariableOut.GetElementChecked() as VariableLink, cbStimulus.GetVariableExtra(), cbStimulus.GetPortInExtra());

            // The duplicate check runs after SetConnections has filled m_connection; answering No
            // closes with Cancel and adds nothing.
            if (Global.Instance.Project.WizardManager.Contains(m_connection))
            {
                if (MyMessageBox.Show(Global.Instance.DefineMessages.GetValue(ID_Message.MSG_CONNECTION_ALREADY_EXISTS), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                    return;
                }
            }

            Cursor.Current = Cursors.WaitCursor;
            Global.Instance.Project.WizardManager.Add(m_connection);
            Cursor.Current = Cursors.Default;
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion Funciones del GUI

        #region Ventanas

        public static DialogResult ShowDialog(Form owner, Connection connection, Image imageIn, Image imageOut)
        {
            DialogResult result = DialogResult.None;

            FormConnection form = new FormConnection();
            // The position uses the designer size, measured before Initialize and before any
            // auto-sizing at load.
            int X = (owner.Left + (owner.Width / 2)) - (form.Width / 2);
            int Y = (owner.Top + (owner.Height / 2)) - (form.Height / 2);

            // Initialize must run before the dialog is shown so that InitializeGUI in OnLoad finds
            // the connection.
            form.Initialize(connection, imageIn, imageOut);

            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(X, Y);

            result = form.ShowDialog();

            return result;
        }

        #endregion Ventanas
    }
}
