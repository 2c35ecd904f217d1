using System.Drawing;
using System.Windows.Forms;
using ObvaRo.Data.UserInterfaceWeb.Engine;

namespace EvvaRio.CustomControls.UserInterfaceWeb
{
    /// <summary>
    /// A sensor's trigger: its settings (policy, limits) above the actions of its conditions,
    /// both on the object in Tag; the settings normalise the actions they are linked to.
    /// </summary>
    public class SubItemTrigger2 : GooglePolymer.Base.ContainerBase, ZenbeVel.Interface.IDropItem
    {
        private SubItemTrigger2_Settings ctrlSettings;
        private SubItemTrigger2_Action ctrlAction;

        public SubItemTrigger2()
        {
            InitializeComponent();
            ctrlSettings.ControlLink = ctrlAction;
            ctrlAction.SetParent(this);
        }

        private void InitializeComponent()
        {
            this.ctrlSettings = new SubItemTrigger2_Settings();
            this.ctrlAction = new SubItemTrigger2_Action();
            this.SuspendLayout();
            this.ctrlSettings.AutoSize = true;
            this.ctrlSettings.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ctrlSettings.Dock = DockStyle.Top;
            this.ctrlSettings.Margin = new Padding(0);
            this.ctrlAction.AutoSize = true;
            this.ctrlAction.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ctrlAction.Dock = DockStyle.Top;
            this.ctrlAction.Margin = new Padding(0);
            this.Controls.Add(this.ctrlAction);
            this.Controls.Add(this.ctrlSettings);
            this.Name = "SubItemTrigger2";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public Bitmap BackgroundImageBar
        {
            set { ctrlAction.BackgroundImageBar = value; }
        }

        public SpecificData_Trigger Data
        {
            get { return ctrlAction.Data; }
            set { ctrlAction.Data = value; }
        }

        /// <summary>
        /// A two-state sensor (presence, alarm) triggers on equal or different, without range.
        /// </summary>
        public void SetTypeValue(bool boolean)
        {
            ctrlSettings.SetTypeValue(boolean);
            ctrlAction.SetTypeValue(boolean);
        }

        /// <summary>
        /// An object dropped on the card goes to the actions of the selected condition.
        /// </summary>
        public Control Drop(object item)
        {
            return ctrlAction.Drop(item);
        }

        /// <summary>
        /// Hides the base Tag: assigning the object loads it into the settings and the actions.
        /// </summary>
        new public object Tag
        {
            get { return base.Tag; }
            set
            {
                base.Tag = value;
                ctrlSettings.Tag = value;
                ctrlAction.Tag = value;
                if (value != null)
                    ctrlAction.ChangeTypeOperator();
            }
        }
    }
}
