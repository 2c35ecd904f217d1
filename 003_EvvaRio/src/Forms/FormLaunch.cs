/*
 * Launcher window that shows tiles for the current user type, records the chosen tile in
 * Global.Instance.RunForm and closes itself. OnLoad resets RunForm to None and requires a login;
 * OnClosing turns a still-None choice into Exit. OnRefreshUserType looks up the user type in the
 * lazily built ControlsUsers table, shows only that type's tiles and resizes the form to fit them.
 * The Debug tab's buttons open editor and FTP dialogs, but the constructor removes that tab at
 * runtime.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using EvvaRio.FormBase;
using Language.Data;
using EvvaRio.Forms.Administrator;
using EvvaRio.Forms.UserInterfaceWeb;
using EvvaRio.Forms.Tools;
using EvvaRio.CustomControls;
using RendaLia.Enum;
using System.Threading;
using EvvaRio.Data;
using Jacksonsoft;

namespace EvvaRio.Forms
{
	public partial class FormLaunch : FormBaseMetro
	{
		#region Constants
		/// <summary>
		/// Height added to the form per row of two tiles.
		/// </summary>
		private const int LINE_HEIGHT = 85;
		#endregion

		#region Objects
		private Dictionary<UserType, Control[]> m_ControlsUsers;
		#endregion

		#region Properties
		/// <summary>
		/// Lists every tile on the launch page, so RefreshControls walks this set to hide whatever
		/// the selected type lacks.
		/// </summary>
		private Control[] ControlsAdministrator
		{
			get
			{
				return new Control[]	{	btMonitoring, 
											btDevelopmentWizard, 
											btDevelopmentAdvanced, 
											btDevelopmentUserInterfaceWeb, 
											btDownloadSetting,
											btLoadProject,
											btGatewayConfig,
											btUsers,};
			}
		}
		private Control[] ControlsCollaborator
		{
			get
			{
				return new Control[]	{	btMonitoring, 
											btDevelopmentWizard, 
											btDevelopmentAdvanced, 
											btDevelopmentUserInterfaceWeb, 
											btDownloadSetting,
											btLoadProject,
											btGatewayConfig,
											btUsers,};
			}
		}
		private Control[] ControlsTechnical
		{
			get
			{
				return new Control[]	{	btDevelopmentWizard, 
											btDevelopmentUserInterfaceWeb, 
											btGatewayConfig,
											btUsers,};
			}
		}
		private Control[] ControlsUser
		{
			get
			{
				return new Control[]	{	btDevelopmentUserInterfaceWeb,
											btUsers,};
			}
		}
		private Dictionary<UserType, Control[]> ControlsUsers
		{
			get
			{
				// Built once on first use; the getters above return new arrays on every call, so
				// the cached arrays are the ones reused later.
				if (m_ControlsUsers == null)
				{
					try
					{
						m_ControlsUsers = new Dictionary<UserType, Control[]>();
						m_ControlsUsers.Add(UserType.User, ControlsUser);
						m_ControlsUsers.Add(UserType.Technical, ControlsTechnical);
						m_ControlsUsers.Add(UserType.Collaborator, ControlsCollaborator);
						m_ControlsUsers.Add(UserType.Administrator, ControlsAdministrator);
					}
					catch(Exception) { }
				}
				return m_ControlsUsers;
			}
		}
		#endregion

		#region Events overload
		protected override void OnRefreshUserType()
		{
			// Switch Users
			RefreshControls(Global.Instance.UserType);
		}
		#endregion

		#region Methods
		/// <summary>
		/// Height example: User has 2 tiles, so 1 row gives 140 + 85 + 40 = 265; Administrator has
		/// 8 tiles, so 4 rows give 140 + 340 + 40 = 520.
		/// </summary>
		private void RefreshControls(UserType type)
		{
			SuspendLayout();
			int height = MinimumSize.Height;
			// The indexer throws if the type is not one of the four keys added in ControlsUsers.
			List<Control> listControls = new List<Control>(ControlsUsers[type]);
			foreach (Control c in ControlsAdministrator)
			{
				// Contains compares control references, so a tile is visible only if that same
				// instance appears in the type's array.
				c.Visible = listControls.Contains(c);
			}
			// Integer division assumes the panel holds two 268-wide tiles per row.
			int lines = listControls.Count/2;
			height += lines * LINE_HEIGHT;
			Height = height + 40;
			ResumeLayout();
		}
		#endregion
		#region Constructor
		public FormLaunch()
		{
			InitializeComponent();
			// In the designer the setup stops here; at runtime the first tab is selected.
			if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode) return;			metroTabControl.SelectedIndex = 0;			
			// Taking the Debug page out of the tab control hides all of its buttons from users.
			metroTabControl.TabPages.Remove(tpDebug);
		}
		#endregion

		#region Events overload
		// Form is loading
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode) return;
			// Starting from None lets OnClosing tell "closed without choosing" apart from a tile
			// choice.
			Global.Instance.RunForm = eRunForm.None;
			Text = String.Format("{0}", AboutBox.AssemblyProduct);
			// The Version constructor throws if the assembly version string is not in a valid
			// version format.
			Global.Instance.Engine.ToolVersion = new Version(AboutBox.AssemblyVersion);
			// Processes pending window messages before the Load event reaches listeners.
			Application.DoEvents();
			RaiseEvent(RendaLia.Data.eContext.Load);			
			// The designer leaves this tile disabled; it is enabled here only when the gateway
			// tools are available.
			btGatewayConfig.Enabled = Global.Instance.GatewayToolsEnable();
			// A failed login closes the form with RunForm still None, which OnClosing turns into
			// Exit.
			if (!UserControlManager.Login()) Close();
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			// Overwrites only an unset choice, so a tile handler's value survives the close.
			if (Global.Instance.RunForm == eRunForm.None)
				Global.Instance.RunForm = eRunForm.Exit;
			base.OnClosing(e);
		}

		/// <summary>
		/// Covers the two visible tabs and all eight tiles; the Debug tab is not included.
		/// </summary>
		protected override LanguageElement[] GetLanguageElements()
		{
			return new LanguageElement[]	{	tpLaunch,
												tpOption,

												btMonitoring,
												btDevelopmentWizard, 
												btDevelopmentAdvanced,
												btDevelopmentUserInterfaceWeb,
												btDownloadSetting,
												btLoadProject,
												btGatewayConfig,
												btUsers,};
		}
		#endregion

		#region Events
		private void btMonitoring_Click(object sender, EventArgs e)
		{
			Global.Instance.RunForm = eRunForm.Monitoring;
			Close();
		}
		private void btGatewayConfig_Click(object sender, EventArgs e)
		{
			// Unlike the other tiles, this one runs the gateway tools and leaves the launcher
			// open.
			Global.Instance.GatewayToolsRun();
		}
		private void btUsers_Click(object sender, EventArgs e)
		{
			Global.Instance.RunForm = eRunForm.Development_UserInterfaceWeb_Users;
			Close();
		}
		private void btDevelopmentWizard_Click(object sender, EventArgs e)
		{
			Global.Instance.RunForm = eRunForm.Development_Wizard;
			Close();
		}
		private void btDevelopmentUserInterfaceWeb_Click(object sender, EventArgs e)
		{
			Global.Instance.RunForm = eRunForm.Development_UserInterfaceWeb;
			Close();
		}
		private void btDevelopmentAdvanced_Click(object sender, EventArgs e)
		{
			Global.Instance.RunForm = eRunForm.Development_Advanced;
			Close();
		}
		private void btLoadProject_Click(object sender, EventArgs e)
		{
			// Cancelling the project dialog leaves the launcher open with no choice recorded.
			if (Global.Instance.ShowFormLoadPrj(null) == DialogResult.OK)
			{
				Global.Instance.RunForm = eRunForm.Development_Advanced;
				Close();
			}
		}
		private void btDownloadSetting_Click(object sender, EventArgs e)
		{
			Global.Instance.RunForm = eRunForm.DownloadSettings;
			Close();
		}
		#endregion

		#region Debug Events
		private void DEBUG_btWizardLibraryEditor_Click(object sender, EventArgs e)
		{
			using (FormWizardLibraryEditor form = new FormWizardLibraryEditor())
			{
				form.ShowDialog();
				// The save prompt appears whatever the editor returned; disposing happens when the
				// using block ends.
				if (MessageBox.Show("Save?", tpDebug.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					Global.Instance.Engine.SaveWizardLibrary();
				}
			}
		}
		private void DEBUG_btModuleEditor_Click(object sender, EventArgs e)
		{
			using (FormEditModules form = new FormEditModules())
			{
				form.ShowDialog();
				if (MessageBox.Show("Save?", tpDebug.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// The module editor and the variable-type editor both save through
					// SaveBoardSettings.
					Global.Instance.Engine.SaveBoardSettings();
				}
			}
		}
		private void DEBUG_btModuleVariablesEditor_Click(object sender, EventArgs e)
		{
			using (FormEditVariableTypes form = new FormEditVariableTypes())
			{
				form.ShowDialog();
				if (MessageBox.Show("Save?", tpDebug.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					Global.Instance.Engine.SaveBoardSettings();
				}
			}
		}
		private void DEBUG_btManagerItemsEditor_Click(object sender, EventArgs e)
		{
			using (FormEditManagerItems form = new FormEditManagerItems())
			{
				form.ShowDialog();
				if (MessageBox.Show("Save?", tpDebug.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					Global.Instance.Engine.SaveUserInterfaceSettings();
				}
			}
		}
		private void DEBUG_btFTPDownload_Click(object sender, EventArgs e)
		{
			// Starts the download dialog with an empty string passed by reference.
			string s = String.Empty;
			FormFTPDialog.ShowDialogDownload(this, ref s, null);
		}
		private void DEBUG_btFTPUpload_Click(object sender, EventArgs e)
		{
			// Uploads from the current project path.
			string localPath = Global.Instance.ProjectPath();
			FormFTPDialog.ShowDialogUpload(this, localPath, null);
		}
		private void DEBUG_btCheckVersion_Click(object sender, EventArgs e)
		{
		}
		private void DEBUG_btWaitingWindows_Click(object sender, EventArgs e)
		{
			WaitWindow.Show(this, new EventHandler<WaitWindowEventArgs>(DEBUG_DoSomething));
		}
		/// <summary>
		/// Updates the wait window's message 100 times, from "0%" to "99%", sleeping 100 ms each
		/// time, for about ten seconds in total.
		/// </summary>
		private void DEBUG_DoSomething(object sender, WaitWindowEventArgs e)
		{
			e.Window.Message = "Start";
			for (int i = 0; i < 100; i++)
			{
				e.Window.Message = String.Format("{0}%", i);
				Thread.Sleep(100);
			}
		}
		#endregion
	}
}
