using DataSourceChange.Data;
using EvvaRio.Data;
using EvvaRio.Forms.Wizard.Panel;
using RendaLia.Enum;
using Language.Data;
using Language.Interface;
using MetroFramework.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using EvvaRio.Forms.Tools;
using EvvaRio.Tools;
using RendaLia;
using RendaLia.Data;
using EvvaRio.Properties;
using Control = System.Windows.Forms.Control;

namespace EvvaRio.Forms.Wizard {
	public partial class FormWizardHost : FormBase.FormBase {
		#region ** progetto **
		protected override void OnLoad(EventArgs e) {
			// This is set before base.OnLoad so the base form already sees wizard mode.
			Global.Instance.DevelopmentType = eGlobalType.Development_Wizard;
			base.OnLoad(e);

			// solo runtime
			if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || this.DesignMode) {
				// The LicenseManager check covers cases where DesignMode is still false, such as
				// constructors and nested controls.
				return;
			}
			// cursore
			Cursor.Current = Cursors.Default;

			// stato controlli
			UpdateStatusControl();
			// The pages are made here, once the project above exists in wizard mode: the first
			// page loads in the background and would otherwise make a second project of its own.
			Initialize();

			// Keep dal progetto UI
			if (Global.Instance.ProjectKeep) {
				SetTitle();
				Global.Instance.ProjectKeep = false;
				// The flag is reset so a later ordinary load does not jump to the last page again.
				WizardPages.MovePageLast();
			}
			// scorciatoie
			UpdateStatusControlShortcuts();
		}
		protected override void OnClosing(CancelEventArgs e) {
			e.Cancel = Global.Instance.CancelClose(this);
			base.OnClosing(e);
		}
		protected override void OnClosed(EventArgs e) {

			// distruzione
			Global.Instance.DisposeAll();
			base.OnClosed(e);
		}
		// RISULTATI   
		protected override void OnRefreshElementStatus(object sender, Context context, params object[] arg) {
			base.OnRefreshElementStatus(sender, context, arg);

			// modifiche e salvataggi: Save, Upload and Open UI follow whether anything is unsaved
			if (context == eContext.Save) {
				UpdateStatusControl();
			}
			// da FTP
			if (context == eContext.Load_Prj) {
				SetTitle();
				UpdateStatusControl();
			}
			// nuovo progetto
			if (context == eContext.Load_Prj) {
				SetTitle();
				UpdateStatusControl();
				// The flag is cleared around MovePageFirst so LoadNextPage does not save the page
				// that was showing into the project just created. Without this, the new project
				// would take the old page's data.
				m_savePreviusPage = false;
				WizardPages.MovePageFirst();
				m_savePreviusPage = true;
			}
		}
		private void SetTitle() {
			// The title is built from Tag and the project name. For example, Tag "Development -
			// Wizard" and project "MyPrj" give "Development - Wizard - (MyPrj)".
			this.Text = string.Format("{0} - ({1})", this.Tag, Global.Instance.Project.Name);
			this.Refresh();
		}
		private void LoadPrj(string initialDirectory = null) {
			Global.Instance.UpdateMenuItemLoadClick(btLoad);
			if (Global.Instance.ProjectLoad(this, this.Text, initialDirectory)) {
				// The same guard as after a new project. A freshly loaded project must not be
				// overwritten by the page that was open before the load.
				m_savePreviusPage = false;
				WizardPages.MovePageFirst();
				m_savePreviusPage = true;
			}
		}
		private void cmMain_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
			Global.Instance.UpdateMenuItemLoad(btLoad, this);
		}
		// NEW
		private void btNew_Click(object sender, EventArgs e) {
			Global.Instance.ProjectNew(this, this.Text);
		}
		// LOAD
		private void btLoad_Click(object sender, EventArgs e) {
			if (Global.Instance.CheckInEditing()) {
				return;
			}
			LoadPrj();
		}
		// SAVE
		private void btSave_Click(object sender, EventArgs e) {
			if (Global.Instance.CheckInEditing()) {
				return;
			}
			Global.Instance.ProjectSave(this);
		}
		// SAVE AS
		private void btSaveAs_Click(object sender, EventArgs e) {
			if (Global.Instance.CheckInEditing()) {
				return;
			}
			Global.Instance.ShowFormSavePrj(this);
		}
		// OPEN UI
		private void btOpenUI_Click(object sender, EventArgs e) {
			Global.Instance.RunForm = eRunForm.Development_UserInterfaceWeb;
			// ProjectKeep tells the next wizard host to open on the last page (see OnLoad). It is
			// set before Close because closing runs DisposeAll.
			Global.Instance.ProjectKeep = true;
			this.Close();
		}
		/// <summary>
		/// aggiorna lo stato dei controlli
		/// </summary>
		private void UpdateStatusControl() {


			// forza ricompilazione codice UI
			if (btSave.Enabled = !Global.Instance.Project.IsEqual()) {
				// The assignment in the condition is intended. Unsaved changes enable Save and
				// force the interface code to recompile.
				Global.Instance.ProjectUI.ForceCompile = true;
			}
			// FTP upload and the interface editor are offered only when nothing is unsaved. Upload
			// also needs an existing project file.
			btFTPUpload.Enabled = Global.Instance.ProjectFileExist() && !btSave.Enabled;

			btOpenUI.Enabled = Global.Instance.ProjectUI.CanUse() && !btSave.Enabled;
		}
		/// <summary>
		/// creazione delle pagine del wizard
		/// </summary>
		private void Initialize() {
			int index = 0;
			// ItemsEditing is reached through the type, so it is cleared here before the pages are
			// rebuilt.
			PageBase.ItemsEditing.Clear();
			// The insertion order sets the page indexes. Shortcut button i maps to page i, so
			// these six pages and the six shortcut buttons must stay in step.
			WizardPages.Add(index++, new PageInfo());
			WizardPages.Add(index++, new PageLayoutProject());
			WizardPages.Add(index++, new PageTemplates());
			WizardPages.Add(index++, new PageConnections());
			WizardPages.Add(index++, new PageCustomizations());
			WizardPages.Add(index++, new PageCompiler());
			LoadWizard();
		}

		#endregion

		#region ** allegati al menu superiore **
		/// <summary>
		/// metodo chiamato nella classe base per inserire voci di menu nel menu superiore
		/// </summary>
		protected override void OnExtraMenuItems() {
			AddExtraMenuItems(50, btOpenUI, btSave);
		}
		/// <summary>
		/// descrizioni usate modificabili e lingue
		/// </summary>
		/// <returns>lista elementi grafici</returns>
		protected override Language.Data.LanguageElement[] GetLanguageElements() {
			return new LanguageElement[] { 
				btPrevious,
				btNext,
				btLast,
				gbPrj,
				btNew,
				btLoad,
				btSave,
				btSaveAs,
				gbTools,
				btOpenUI,
				btFTP,
				btFTPDownload,
				btFTPUpload,
			};
		}
		#endregion


		private bool m_savePreviusPage = true;

		#region ** Events **
		/// <summary>
		/// Event raised when wizard is completed.
		/// </summary>
		public event WizardCompletedEventHandler WizardCompleted;
		#endregion

		#region ** constructors **
		public FormWizardHost() {
			InitializeComponent();

			// creazione controllo nascosto
			btLast = new Label();
			// This Label is never added to the form. It only serves as the language key for
			// btNext's final-step text and is listed in GetLanguageElements.
			btLast.Name = "btLast";

			this.WizardPages = new WizardPageCollection();
			this.WizardPages.WizardPageLocationChanged += new WizardPageCollection.WizardPageLocationChangedEventHanlder(WizardPages_WizardPageLocationChanged);

			// solo nella vera istanza
			if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || this.DesignMode) {
				return;
			}

			RaiseEventAdd(eContext.Load_Prj);
			RaiseEventAdd(eContext.Load_Prj);
			RaiseEventAdd(eContext.Save);
		}
		#endregion

		#region ** public properties **
		public WizardPageCollection WizardPages { get; set; }
		private bool navigationEnabled = true;
		/// <summary>
		/// Gets or sets a value indicating whether the wizard navigation is enabled.
		/// </summary>
		public bool NavigationEnabled {
			get {
				return this.navigationEnabled;
			}
			set {
				btPrevious.Enabled = value;
				btNext.Enabled = value;
				this.navigationEnabled = value;
			}
		}
		#endregion
		#region ** private methods **
		private void WizardPages_WizardPageLocationChanged(WizardPageLocationChangedEventArgs e) {

			Cursor.Current = Cursors.WaitCursor;
			this.LoadNextPage(e.PageIndex, e.PreviousPageIndex, m_savePreviusPage);
		}
		private void NotifyWizardCompleted() {
			// Without a subscriber the form only closes. The last page is not saved and
			// DialogResult stays unset.
			if (this.WizardCompleted != null) {
				this.OnWizardCompleted();
				this.WizardCompleted();
			}
			// Close runs last, so the last page is saved and the completion handlers run while
			// the form and its data are still open.
			this.Close();
		}
		private void OnWizardCompleted() {
			this.WizardPages.LastPage.Save();
			this.WizardPages.Reset();
			this.DialogResult = DialogResult.OK;
		}
		#endregion

		#region ** public methods **
		public void UpdateNavigation() {

			// Both flags are reset first because the final step changes btNext into the finish
			// button.
			btNext.Enabled = true;
			btNext.Visible = true;
			// stati
			bool canNext = this.WizardPages.CanMoveNext;
			bool canPrevious = this.WizardPages.CanMovePrevious;

			// visibilità
			this.btPrevious.Visible = canPrevious;

			// altro
			if (canNext) {
				// aggiornamento pulsante
				btNext.Text = Global.Instance.GetStringLanguage((ILanguage)this, btNext);

				// visibilità
				btNext.Enabled = true;

				// ultimo passo
				if (btNext.BackgroundImage == null) {
					btNext.BackgroundImage = Resources.Next_48;
				}
			} else {
				// On the last step btNext shows the hidden btLast text and loses its image. The
				// image is restored when the user moves back.
				btNext.Text = Global.Instance.GetStringLanguage((ILanguage)this, this.btLast);

				// visibilità
				this.btNext.Visible = true;

				// ultimo passo
				btNext.BackgroundImage = null;

			}
		}
		private bool CheckPageIsValid() {
			// anche se il controllo non è attivo esegue la function di verifica
			if (!this.WizardPages.CurrentPage.PageValid) {
				// The page is validated even when it is inactive, and the user sees its message.
				MyMessageBox.Show(this.WizardPages.CurrentPage.ValidationMessage, this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
				return false;
			}
			// A busy page blocks navigation without showing any message.
			if (this.WizardPages.CurrentPage.IsBusy) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Invoked when initialized is been invoked.
		/// </summary>
		public void LoadWizard() {
			this.WizardPages.MovePageFirst();
		}
		/// <summary>
		/// Loads the page.
		/// </summary>
		/// <param name="pageIndex">The page index.</param>
		/// <param name="previousPageIndex">The previous page index.</param>
		/// <param name="savePreviousPage">Whether the previous page is saved.</param>
		public void LoadNextPage(int pageIndex, int previousPageIndex, bool savePreviousPage) {
			// An index of -1 means there is no page to show, so the current content stays.
			if (pageIndex == -1) {// ultimo
				return;
			}

			// nuovo
			Control page = this.WizardPages[pageIndex].Content;
			page.Dock = DockStyle.Fill;

			// visibilità
			contentPanel.Controls.Clear();
			contentPanel.Controls.Add(page);
			contentPanel.Text = page.Text;

			// scorciatoie
			SelectShortcuts(pageIndex, page);

			// controllo lo supporta
			if (page is MetroFramework.Interfaces.IMetroControl) {
				(page as MetroFramework.Interfaces.IMetroControl).StyleManager = this.StyleManager;
			}

			// il precedente
			if (savePreviousPage && previousPageIndex != -1) {
				// The previous page is saved before the current page loads, so the new page reads
				// data that is already updated. The guard flag can skip this save.
				this.WizardPages[previousPageIndex].Save();
			}

			// il corrente
			this.WizardPages[pageIndex].Load();
			this.UpdateNavigation();
		}
		#endregion
		#region ** EVENTS **
		private void btFirst_Click(object sender, EventArgs e) {
			this.WizardPages.MovePageFirst();
		}
		/// <summary>
		/// clic menu precedente
		/// </summary>
		private void btPrevious_Click(object sender, EventArgs e) {
			// controllo validità dei dati inseriti
			if (!CheckPageIsValid())
				return;
			this.WizardPages.MovePagePrevious();
		}
		/// <summary>
		/// clic menu successivo
		/// </summary>
		private void btNext_Click(object sender, EventArgs e) {
			// controllo validità dei dati inseriti
			if (!CheckPageIsValid())
				return;

			// valutazione del completamento del wizard
			if (this.WizardPages.CanMoveNext) {
				this.WizardPages.MovePageNext();
			} else {
				NotifyWizardCompleted();
			}
		}
		/// <summary>
		/// clic menu fine
		/// </summary>
		private void btLast_Click(object sender, EventArgs e) {
			// controllo validità dei dati inseriti
			if (!CheckPageIsValid())
				return;
			// valutazione del completamento del wizard
			if (this.WizardPages.CanMoveNext) {
				this.WizardPages.MovePageLast();
			} else {
				NotifyWizardCompleted();
			}
		}
		#endregion

		#region ** shortcuts **

		public List<MetroButton> ButtonsShortcuts {
			get {
				if (m_buttonsShortcuts == null) {
					m_buttonsShortcuts = new List<MetroButton>() {
						metroButton1, metroButton2,metroButton3,metroButton4,metroButton5,metroButton6
					};
				}
				return m_buttonsShortcuts;
			}
		}
		private List<MetroButton> m_buttonsShortcuts;
		/// <summary>
		/// aggiorna lo stato dei controlli
		/// </summary>
		private void UpdateStatusControlShortcuts() {
			foreach (var bt in ButtonsShortcuts) {
				int ix = ButtonsShortcuts.IndexOf(bt);
				// The button's position in ButtonsShortcuts gives its page index. A page not shown yet
				// takes its title from the language file first (a shown page does so as it loads).
				((PageBase)this.WizardPages[ix]).SelectLanguage();
				metroToolTip1.SetToolTip(bt, this.WizardPages[ix].Text);
			}
		}
		private void SelectShortcuts(int pageIndex, Control page) {
			foreach (var bt in ButtonsShortcuts) {
				int ix = ButtonsShortcuts.IndexOf(bt);
				bt.Highlight = pageIndex == ix;
				bt.Refresh();
			}
		}
		private void btShortcuts_Click(object sender, EventArgs e) {
			var c = sender as MetroButton;
			int ix = ButtonsShortcuts.IndexOf(c);
			if (ix == 0) {
				this.WizardPages.MovePageFirst();
				return;
			}
			this.WizardPages.MovePage(ix);
		}


		// FTP

		private void btFTPDownload_Click(object sender, EventArgs e) {
			string download = string.Empty;
			if (FormFTPDialog.ShowDialogDownload(this, ref download, ".febwprj") == System.Windows.Forms.DialogResult.OK) {
				// ProjectLoadedByFTP runs only if loading the downloaded path succeeded.
				if (Global.Instance.ProjectLoadByPath(this, this.Text, download)) {
					Global.Instance.ProjectLoadedByFTP(download);
				}
			}
		}

		private void btFTPUpload_Click(object sender, EventArgs e) {
			string f = Global.Instance.ProjectPath();
			FormFTPDialog.ShowDialogUpload(this, f, ".febwprj");
		}

		#endregion


		public delegate void WizardCompletedEventHandler();
	}
}
