/*
 * Shows one hosted control in an auto-sizing dialog, with the control in a flow panel above an OK
 * button. If the hosted control implements IControl, its title becomes the form text on load,
 * Load_UI runs on load, and Save_UI decides whether OK may close the dialog. Call SetObject before
 * the form loads, because OnLoad reads the hosted control only once. Cancel and Escape close
 * through btCancel, whose DialogResult is Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZenbeVel;
using ZenbeVel.Base;


namespace EvvaRio.Forms.Tools
{
    public class FormAutosize : EvvaRio.FormBase.FormBaseMetro
    {
        private MetroFramework.Controls.MetroButton btCancel;
        private MetroFramework.Controls.MetroButton btOK;

        System.ComponentModel.IContainer components = null;
        System.Windows.Forms.TableLayoutPanel tlpMain;

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private System.Windows.Forms.FlowLayoutPanel panel;
        Control m_control;

        /// <summary>
        /// Null when nothing is hosted or the hosted control does not implement IControl, so every
        /// caller checks for null first.
        /// </summary>
        private IControl IControl
        {
            get
            {
                return m_control as IControl;
            }
        }

        public FormAutosize()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (IControl != null)
            {
                this.Text = IControl.GetTitle();
                IControl.Load_UI();
            }
        }

        void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        void btOK_Click(object sender, EventArgs e)
        {
            // When Save_UI returns false, the dialog stays open and no DialogResult is set.
            if (IControl != null)
                if (!IControl.Save_UI())
                    return;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;

            Close();
        }

        public void SetObject(Control control)
        {
            // Clearing first keeps a single hosted control, and m_control always refers to the
            // latest one.
            panel.Controls.Clear();
            m_control = control;
            // Handing Metro controls this form's StyleManager gives them the form's theme.
            if (control is MetroFramework.Interfaces.IMetroControl)
                (control as MetroFramework.Interfaces.IMetroControl).StyleManager = this.StyleManager;
            panel.Controls.Add(control);
            Invalidate();
        }

        /// <summary>
        /// Write-only; when OK is hidden, Cancel or Escape is the only way to close.
        /// </summary>
        public bool WithOK
        {
            set
            {
                btOK.Visible = value;
            }
        }

        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.btOK = new MetroFramework.Controls.MetroButton();
            this.panel = new System.Windows.Forms.FlowLayoutPanel();
            this.btCancel = new MetroFramework.Controls.MetroButton();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.Controls.Add(this.btOK, 0, 1);
            this.tlpMain.Controls.Add(this.panel, 0, 0);
            this.tlpMain.Location = new System.Drawing.Point(8, 30);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(81, 30);
            this.tlpMain.TabIndex = 0;
            // 
            // btOK
            // 
            this.btOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btOK.BackgroundImageInverted = true;
            this.btOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btOK.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btOK.BackgroundImageZoom = 100;
            this.btOK.Location = new System.Drawing.Point(3, 3);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 30);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "OK";
            this.btOK.UseSelectable = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // panel
            // 
            this.panel.AutoSize = true;
            this.panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Margin = new System.Windows.Forms.Padding(0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(0, 0);
            this.panel.TabIndex = 0;
            // 
            // btCancel
            // 
            this.btCancel.BackgroundImageInverted = true;
            this.btCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btCancel.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btCancel.BackgroundImageZoom = 100;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(9, 30);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 0;
            this.btCancel.TabStop = false;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseSelectable = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // FormAutosize
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(99, 71);
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.btCancel);
            this.FontSize = MetroFramework.MetroFormSize.Medium;
            this.FontSizeCustom = 15F;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAutosize";
            this.Padding = new System.Windows.Forms.Padding(5, 30, 5, 5);
            this.Resizable = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
