/*
 * Editor form for the global wizard library's object list, built on FormBaseList. A left click on
 * a tree node or a selected grid row stores a copy of its ObjectVirtual in m_element.
 * OnDetailUpdate then loads that element into templatePanel. Add and delete change the library
 * list, raise refresh and autosave events, and rebuild the tree. The context menu offers language
 * saving, cloning a module into the project, building wizard settings and a GUID listing, but
 * cms_Opening hides most of these entries each time it opens.
 */
using MetroFramework;
using MetroFramework.Components;
using MetroFramework.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvvaRio;
using EvvaRio.FormBase;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using RendaLia.Enum;
using EvvaRio.CustomControls;

namespace EvvaRio.Forms.Administrator
{
  public partial class FormWizardLibraryEditor : FormBaseList
  {
    /// <summary>
    /// Current element, set from Copy of the clicked node's or row's Tag; the base class reads and
    /// writes it through GetElement and SetElement.
    /// </summary>
    private ObjectVirtual m_element;
    /// <summary>
    /// Previous element slot, reached only through GetElementOld and SetElementOld; nothing in this
    /// class assigns it directly.
    /// </summary>
    private ObjectVirtual m_elementOld;
    
    public FormWizardLibraryEditor()
    {
      this.InitializeComponent();
      m_enableCopyPaste = false;
      // Assigned with = rather than +=, so this handler replaces whatever NodeMouseClick held
      // before.
      this.tvTemplates.NodeMouseClick = new TreeNodeMouseClickEventHandler(tvTemplates_TreeNodeMouseClick);
    }

    private void tvTemplates_TreeNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
    {
      // Only left clicks change the selection; other buttons leave m_element as it was.
      if (e.Button != System.Windows.Forms.MouseButtons.Left)
        return;
      // Nodes whose Tag is not an ObjectVirtual are ignored.
      if (e.Node.Tag is ObjectVirtual)
      {
        m_element = Copy<ObjectVirtual>(e.Node.Tag);
        OnSelectionElement();
      }
    }

    protected override void OnLoad(EventArgs e)
    {
      ShowInWindowsManager = false;
      InitializeComboBoxs();
      base.OnLoad(e);
      // se siamo in modalità design esci dalla routine
      if ((LicenseManager.UsageMode == LicenseUsageMode.Designtime) &&
      (DesignMode == true))
        return;
      InitializeAdministratorControl();
      UpDateExtraInfo();
      UpdateWindowsProperty();
      // Runs on every load, appending the current language name, e.g. "Save Default Language
      // (English)".
      btSaveDefault.Text += string.Format(" ({0})", (Global.Instance.LanguageManager as Language.LanguageManager).GetLanguageName());
    }

    private void InitializeAdministratorControl()
    {
    }



    private void UpdateWindowsProperty()
    {
      // Holding Ctrl when this runs refreshes the existing nodes instead of fully reinitializing
      // the tree.
      if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
      {
        tvTemplates.RefreshNodes();
      }
      else
      {
        tvTemplates.Initialize(true);
      }
    }

    private void UpDateExtraInfo()
    {
      lbVer.Text = Global.Instance.WizardLibrary.Version.ToString(3);
      lbLastEditTime.Text = Global.Instance.WizardLibrary.DateTimeUpDate.ToShortDateString();
    }

    private void InitializeComboBoxs()
    {
    }

    private void UpDateStatusControl()
    {
    }

    private void templatePanel_ValueChanged(object sender, EventArgs e)
    {
      // m_manual is true while OnDetailUpdate fills the panel, so loading an element records no
      // history step and leaves the buttons unchanged.
      if (m_manual)
        return;
      OnHistoryDo();
      SetButtonsStatus();
    }

    protected override void OnSelectionElement(DataGridViewRow row)
    {
      if (row == null)
      {
        // After clearing, OnDetailUpdate returns early and leaves the panel showing the previous
        // element.
        m_element = null;
        return;
      }
      m_element = Copy<ObjectVirtual>(row.Tag);
    }

    protected override void OnDetailUpdate()
    {
      base.OnDetailUpdate();

      if (m_element == null)
        return;

      m_manual = true;
      templatePanel.Initialize(m_element);
      m_manual = false;

      UpDateStatusControl();
    }

    protected override void OnInitializeButtons()
    {
      base.OnInitializeButtons();
      // Hidden after base.OnInitializeButtons so that the base setup cannot leave them visible.
      btUndo.Visible = false;
      btRedo.Visible = false;
      btNew.Visible = false;
    }

    protected override void OnInitializeColumns()
    {
    }

    protected override ObvaRo.Data.BaseDataList Elements
    {
      get
      {
        // Sorts the shared global list in place each time the base class reads Elements.
        Global.Instance.WizardLibrary.ObjectList.Sort(ObjectVirtual.DelegateSort);
        return Global.Instance.WizardLibrary.ObjectList.GetBaseList();
      }
    }

    protected override bool CheckDetail()
    {
      // Validation is delegated entirely to the template panel.
      if (!templatePanel.IsValid())
        return false;
      return true;
    }

    protected override void OnAddElement(BaseData element)
    {
      ObjectVirtual ro = element as ObjectVirtual;
      // After adding, other views are told to refresh, the wizard library is autosaved, and the
      // tree is rebuilt.
      Global.Instance.WizardLibrary.ObjectList.AddElement(ro, false);
      RaiseEvent(RendaLia.Data.eContext.Refresh_WizardList);
      RaiseEvent(RendaLia.Data.eContext.Autosave, eAutoSaveType.WizardLibrary);
      UpdateWindowsProperty();
    }

    protected override void OnBtDelete()
    {
      // Requires a selected element, since m_element.ID is read before any null check.
      Global.Instance.WizardLibrary.ObjectList.DeleteElement(m_element.ID);
      OnBtNew();
      RaiseEvent(RendaLia.Data.eContext.Refresh_WizardList);
      RaiseEvent(RendaLia.Data.eContext.Autosave, eAutoSaveType.WizardLibrary);
      UpdateWindowsProperty();
    }

    protected override ObvaRo.Data.Base_Class.BaseData GetElement() { return m_element; }

    protected override ObvaRo.Data.Base_Class.BaseData GetElementOld() { return m_elementOld; }

    protected override void SetElement(BaseData value) { m_element = (ObjectVirtual)value; }

    protected override void SetElementOld(BaseData value) { m_elementOld = (ObjectVirtual)value; }

    private void btSaveDefault_Click(object sender, EventArgs e)
    {
      Global.Instance.LanguageManager.SaveDefaultLanguage(Global.Instance.WizardLibrary, this.GetCurrentLanguage());
    }

    private void btAddPrj_Click(object sender, EventArgs e)
    {
      if (m_element == null)
        return;

      if(m_element.ModuleRef == null)
        return;

      // The clone gets a fresh Guid so it does not share the template module's ID.
      Module m = m_element.ModuleRef.Clone() as Module;
      m.ID = Guid.NewGuid();
      m.RefreshParent();
      // The target is the first entry at each nested level, so each of these collections must hold
      // at least one item.
      Global.Instance.Project.Places[0].Items[0].Items[0].Items.Add(m, true);
      RaiseEvent(RendaLia.Data.eContext.Refresh_Prj_Layout);
      RaiseEventSave();
    }

    private void btCreateWZSettings_Click(object sender, EventArgs e)
    {
      // Settings are built from the whole object list before the engine saves them.
      Global.Instance.WizardSettings.Initialize(Global.Instance.WizardLibrary.ObjectList);
      Global.Instance.Engine.SaveWizardSettings();   
    }

    private void btEditSettings_Click(object sender, EventArgs e)
    {
      // The dialog is modal and disposed once it closes.
      using(FormWizardSettingsActions f = new FormWizardSettingsActions())
        f.ShowDialog();
    }

    private void cms_Opening(object sender, CancelEventArgs e)
    {
      // Runs on every opening, so only Save Default Language and Show GUID are ever shown.
      btAddPrj.Visible = false;
      btCreateWZSettings.Visible = false;
      btEditSettings.Visible = false;
      prendiLingueNeiFileToolStripMenuItem.Visible = false;
    }

    private void btShowGUID_Click(object sender, EventArgs e)
    {
      // Builds an INI-like text: a section header, one "ID = Desc" line per entry, and a blank
      // line between sections.
      string sr = string.Empty;
      sr += "[ActionCollection]";   
      sr += Environment.NewLine;
      foreach (BaseData bd in Global.Instance.WizardLibrary.ActionCollection)
        sr += string.Format("{0} = {1}{2}", bd.ID, bd.Desc, Environment.NewLine);

      sr += Environment.NewLine;
      sr += "[CategoryCollection]";
      sr += Environment.NewLine;
      
      foreach (BaseData bd in Global.Instance.WizardLibrary.CategoryCollection)
        sr += string.Format("{0} = {1}{2}", bd.ID, bd.Desc, Environment.NewLine);

      sr += Environment.NewLine;
      sr += "[SubCategoryCollection]";
      sr += Environment.NewLine;
      foreach (BaseData bd in Global.Instance.WizardLibrary.SubCategoryCollection)
        sr += string.Format("{0} = {1}{2}", bd.ID, bd.Desc, Environment.NewLine);

      // Read-only multiline box sized 450x250, shown in a task window at the form's location.
      TextBox tb = new TextBox();
      tb.Multiline = true;
      tb.Font = new System.Drawing.Font("Lucida Console", 8);
      tb.ScrollBars = ScrollBars.Both;
      tb.ReadOnly = true;
      tb.Size = new System.Drawing.Size(450, 250);
      tb.Text = sr;
      Global.Instance.ShowMessageTaskWindows(this.StyleManager, tb, this.Location, true);
    }

    private void prendiLingueNeiFileToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Three prompts run in order: SubCategory, Action, Category. No skips one section and moves
      // on; Cancel stops the remaining prompts.
      DialogResult dr = MessageBox.Show("Prendi (SubCategoryCollection)?", "", MessageBoxButtons.YesNoCancel);
      if (dr == System.Windows.Forms.DialogResult.Cancel)
        return;
      if (dr == System.Windows.Forms.DialogResult.Yes)
        Global.Instance.LanguageManager.SelectLanguage(Global.Instance.WizardLibrary, RendaLia.LanguageManager.eSectionWizard.SubCategory_Collection);

      dr = MessageBox.Show("Prendi (ActionCollection)?", "", MessageBoxButtons.YesNoCancel);
      if (dr == System.Windows.Forms.DialogResult.Cancel)
        return;
      if (dr == System.Windows.Forms.DialogResult.Yes)
        Global.Instance.LanguageManager.SelectLanguage(Global.Instance.WizardLibrary, RendaLia.LanguageManager.eSectionWizard.Action_Collection);

      dr = MessageBox.Show("Prendi (CategoryCollection)?", "", MessageBoxButtons.YesNoCancel);
      if (dr == System.Windows.Forms.DialogResult.Cancel)
        return;
      if (dr == System.Windows.Forms.DialogResult.Yes)
        Global.Instance.LanguageManager.SelectLanguage(Global.Instance.WizardLibrary, RendaLia.LanguageManager.eSectionWizard.Category_Collection);

      
    }
  }
}
