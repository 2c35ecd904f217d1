using System.ComponentModel;
using System.Windows.Forms;
using GooglePolymer.Base;
using Language.Interface;

namespace EvvaRio.CustomControls.UserInterfaceWeb
{
    public partial class SubItemTrigger : ContainerBase, ILanguage, ZenbeVel.Interface.IDropItem
    {
        private IContainer components;

        #region Constructor

        public SubItemTrigger()
        {
            InitializeComponent();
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
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
