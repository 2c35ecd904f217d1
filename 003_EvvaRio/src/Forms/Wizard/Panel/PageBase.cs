/*
 * Base user control for wizard pages that meets the IWizardPage contract by forwarding each public
 * member to a protected virtual hook that derived pages override. Load hands _loadAsync to
 * DataSourceManager.BackgroundWorker.DoWorkVoid, and _loadAsync runs the _load hook. Save and
 * Cancel call _save and _cancel directly. By default a page reports itself valid with an empty
 * message, and busy whenever BaseManager.CommLibrary is busy. Every instance registers itself with
 * false in the static ItemsEditing dictionary, which all pages share.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using RendaLia.Base;

using Language.Data;
using Jacksonsoft;

using DataSourceChange;

using System.Drawing;

namespace EvvaRio.Forms.Wizard.Panel
{
    public class PageBase : Priletix.Controls.UserControlRefreshable, IWizardPage
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// This is the localisable title element. OnSelectLanguage copies its current text into
        /// Text, so replacing Title takes effect on the next language selection.
        /// </summary>
        private ElementVirtual m_Title = ElementVirtual.Create("Title", "PageBase");
        public ElementVirtual Title
        {
            get { return m_Title; }
            set { m_Title = value; }
        }
        /// <summary>
        /// Ritorna true se la page deve commutare manualmente in editing quando cambia la selezione
        /// 
        /// Se è false commuta seguendo la ItemsEditing
        /// </summary>
        protected bool m_manual = false;
        /// <summary>
        /// The map is static, so one map is shared by every page instance, and the setter replaces
        /// it for all of them.
        /// </summary>
        static private Dictionary<Control, bool> m_ItemsEditing = new Dictionary<Control, bool>();
        static public Dictionary<Control, bool> ItemsEditing
        {
            get { return PageBase.m_ItemsEditing; }
            set { PageBase.m_ItemsEditing = value; }
        }
        public PageBase()
        {
            InitializeComponent();
            // Dictionary.Add throws on a duplicate key. Each new instance is a distinct key, so
            // registration succeeds with the flag starting at false.
            PageBase.ItemsEditing.Add(this, false);
        }

        protected override void OnSelectLanguage()
        {
            base.OnSelectLanguage();
            this.Text = this.Title.Text;
        }
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }
        /// <summary>
        /// The project is read on every access, so a page always sees whichever project
        /// Global.Instance holds at that moment.
        /// </summary>
        protected ObvaRo.Data.IProject m_project { get { return Global.Instance.Project; } }

        #region Methods
        public UserControl Content
        {
            get { return this; }
        }

        public void Load()
        {
            // This page and _loadAsync are passed to DoWorkVoid as the owner and the only work
            // delegate.
            DataSourceManager.BackgroundWorker.DoWorkVoid(this, new BackgroundWorkerManager.Void_Methods[] { this._loadAsync });
        }

        public void Save()
        {
            this._save();
        }

        public void Cancel()
        {
            this._cancel();
        }

        public bool IsBusy
        {
            get { return this._isBusy(); }
        }

        public bool PageValid
        {
            get { return this._pageValid(); }
        }

        public string ValidationMessage
        {
            get { return this._validatingMessage(); }
        }

        private void _loadAsync()
        {
            this._load();
            // Restores the default cursor once the overridable _load has returned.
            Cursor.Current = Cursors.Default;
        }

        private void _loadSync(object sender, WaitWindowEventArgs e)
        {
            this._load();
        }

        protected virtual void _load()
        {
        }

        protected virtual void _save()
        {
        }

        protected virtual void _cancel()
        {
        }

        /// <summary>
        /// The default busy state mirrors BaseManager.CommLibrary.IsBusy, and overrides can replace
        /// it with a page-specific check.
        /// </summary>
        protected virtual bool _isBusy()
        {
            return BaseManager.CommLibrary.IsBusy;
        }

        protected virtual bool _pageValid()
        {
            return true;
        }

        protected virtual string _validatingMessage()
        {
            return string.Empty;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PageBase
            // 
            this.Name = "PageBase";
            this.Size = new Size(640, 345);
            this.ResumeLayout(false);
        }
    }
}
