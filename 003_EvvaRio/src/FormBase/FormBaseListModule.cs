/*
 * Binds a list form to one project module and keeps its caption in step with that module.
 * SetModule saves the current caption in Tag, records the module and calls the
 * OnInitializeControls hook for subclasses. The title is rebuilt on load and whenever a
 * module-rename event names this form's module.
 */
using MetroFramework.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DataSourceChange.Data;
using RendaLia.Data;
using ObvaRo.Data.Project;
using ZenbeVel;
using ObvaRo;
using GooglePolymer;
using ObvaRo.Data.Base_Class;

namespace EvvaRio.FormBase
{
    public class FormBaseListModule : FormBaseList
    {
        public FormBaseListModule()
        {
			// Skips registering for the module-rename context when the designer creates the form.
			if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
				return;

            RaiseEventAdd(eContext.Module_Changed_Name);
        }

        ObvaRo.Data.Project.Module m_module = null;

        protected override void OnRefreshElementStatus(object sender, Context context, object[] arg)
        {
            base.OnRefreshElementStatus(sender, context, arg);

            if (context == eContext.Module_Changed_Name)
            {
                // Modules are compared by reference, so only a rename of this exact instance
                // changes the title.
                if (arg[0] as ObvaRo.Data.Project.Module == Module)
                    SetTitle();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                return;

            toolStrip_statusBar.Padding = new Padding(0, 0, 15, 0);
            this.Resizable = true;
            SetTitle();
        }

        public ObvaRo.Data.Project.Module Module
        {
            get { return m_module; }
            set { m_module = value; }
        }

        protected virtual void OnInitializeControls() { }

        void SetTitle()
        {
            // With Desc "Sales" and Tag "Orders" the title becomes "Sales - Orders". With no
            // module it is just "Orders".
            if (Module == null)
                Text =string.Format("{0}", Tag);
            else
                Text = string.Format("{0} - {1}", Module.Desc, Tag);
            Refresh();
        }


        public void SetModule(ObvaRo.Data.Project.Module module)
        {
            // Tag keeps whatever caption is shown at call time, and SetTitle later places it after
            // the module description.
            Tag = Text;
            Module = module;
            OnInitializeControls();
        }

        private void InitializeComponent()
        {
            this.splitContainer_main.Panel2.SuspendLayout();
            this.splitContainer_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(701, 436);
            this.Name = "FormBaseListModule";
            this.splitContainer_main.Panel2.ResumeLayout(false);
            this.splitContainer_main.Panel2.PerformLayout();
            this.splitContainer_main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
