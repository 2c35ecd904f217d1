/*
 * Shows one hosted control at a time in a fixed-size, auto-sizing property window. SetObject
 * removes the previous content, gives a Metro control this window's style manager and places the
 * new one inside the padding plus its margin. OnLoad sets the localized title and passes the
 * window to WindowsManager_Load.
 */
using EvvaRio.FormBase;
using MetroFramework;
using MetroFramework.Drawing;
using MetroFramework.Interfaces;
using MetroFramework.Native;
using System;
using System.Windows.Forms;

namespace EvvaRio.Forms.Development
{
    public partial class FormProperty : FormBaseMetro
    {
        public FormProperty()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            this.Text = Global.Instance.DefineLabels.GetValue(RendaLia.ID_Label.Property);

            base.OnLoad(e);

            Global.Instance.WindowsManager_Load(this);
        }

        public void SetObject(Control control)
        {
            this.Controls.Clear();

            if (control is IMetroControl)
            {
                (control as IMetroControl).StyleManager = this.StyleManager;
            }

            // With the designer padding of 5 left and 35 top and the default margin of 3, the
            // control lands at 8, 38.
            control.Left = base.Padding.Left + control.Margin.Left;
            control.Top  = base.Padding.Top  + control.Margin.Top;

            this.Controls.Add(control);

            this.Invalidate();
        }
    }
}
