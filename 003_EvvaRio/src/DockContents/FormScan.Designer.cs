using EvvaRio.CustomControls;
using System.Windows.Forms;
namespace EvvaRio.DockContents
{
    partial class FormScan
    {
        /// <summary> 
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormScan));
            this.tlp = new System.Windows.Forms.DBLayoutPanel();
            this.metroFlowLayoutPanel1 = new MetroFramework.Controls.MetroFlowLayoutPanel();
            this.btReadInfo = new MetroFramework.Controls.MetroButton();
            this.btStart = new MetroFramework.Controls.MetroButton();
            this.btStop = new MetroFramework.Controls.MetroButton();
            this.btClear = new MetroFramework.Controls.MetroButton();
            this.btCollapse = new MetroFramework.Controls.MetroButton();
            this.btExpand = new MetroFramework.Controls.MetroButton();
            this.psWorking = new MetroFramework.Controls.MetroProgressSpinner();
            this.lbTimeToEnd = new MetroFramework.Controls.MetroLabel();
            this.pnlModules = new MetroFramework.Controls.MetroFlowLayoutPanelScroll();
            this.metroButton1 = new MetroFramework.Controls.MetroButton();
            this.tlp.SuspendLayout();
            this.metroFlowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp
            // 
            this.tlp.ColumnCount = 1;
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70.03942F));
            this.tlp.Controls.Add(this.metroFlowLayoutPanel1, 0, 0);
            this.tlp.Controls.Add(this.pnlModules, 0, 1);
            this.tlp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp.Location = new System.Drawing.Point(0, 6);
            this.tlp.Name = "tlp";
            this.tlp.RowCount = 2;
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp.Size = new System.Drawing.Size(1022, 549);
            this.tlp.TabIndex = 3;
            // 
            // metroFlowLayoutPanel1
            // 
            this.metroFlowLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.metroFlowLayoutPanel1.Controls.Add(this.btReadInfo);
            this.metroFlowLayoutPanel1.Controls.Add(this.btStart);
            this.metroFlowLayoutPanel1.Controls.Add(this.btStop);
            this.metroFlowLayoutPanel1.Controls.Add(this.btClear);
            this.metroFlowLayoutPanel1.Controls.Add(this.btCollapse);
            this.metroFlowLayoutPanel1.Controls.Add(this.btExpand);
            this.metroFlowLayoutPanel1.Controls.Add(this.psWorking);
            this.metroFlowLayoutPanel1.Controls.Add(this.lbTimeToEnd);
            this.metroFlowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroFlowLayoutPanel1.FillControl = true;
            this.metroFlowLayoutPanel1.FillControlSquare = false;
            this.metroFlowLayoutPanel1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.metroFlowLayoutPanel1.HideScrollBar = false;
            this.metroFlowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.metroFlowLayoutPanel1.Name = "metroFlowLayoutPanel1";
            this.metroFlowLayoutPanel1.ResizeControl = true;
            this.metroFlowLayoutPanel1.Size = new System.Drawing.Size(1016, 35);
            this.metroFlowLayoutPanel1.TabIndex = 4;
            // 
            // btReadInfo
            // 
            this.btReadInfo.BackgroundImage = global::EvvaRio.Properties.Resources.Search_Property_50;
            this.btReadInfo.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btReadInfo.BackgroundImageInverted = false;
            this.btReadInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btReadInfo.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btReadInfo.BackgroundImageZoom = 100;
            this.btReadInfo.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.btReadInfo.Location = new System.Drawing.Point(3, 3);
            this.btReadInfo.Name = "btReadInfo";
            this.btReadInfo.Size = new System.Drawing.Size(29, 29);
            this.btReadInfo.TabIndex = 10;
            this.btReadInfo.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btReadInfo.UseSelectable = true;
            this.btReadInfo.Visible = false;
            this.btReadInfo.Click += new System.EventHandler(this.btReadInfo_Click);
            // 
            // btStart
            // 
            this.btStart.BackgroundImage = global::EvvaRio.Properties.Resources.Play_50;
            this.btStart.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btStart.BackgroundImageInverted = false;
            this.btStart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btStart.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btStart.BackgroundImageZoom = 140;
            this.btStart.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.btStart.Location = new System.Drawing.Point(38, 3);
            this.btStart.Name = "btStart";
            this.btStart.Size = new System.Drawing.Size(29, 29);
            this.btStart.TabIndex = 5;
            this.btStart.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btStart.UseSelectable = true;
            this.btStart.Click += new System.EventHandler(this.btStart_Click);
            // 
            // btStop
            // 
            this.btStop.BackgroundImage = global::EvvaRio.Properties.Resources.Stop_50;
            this.btStop.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btStop.BackgroundImageInverted = false;
            this.btStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btStop.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btStop.BackgroundImageZoom = 140;
            this.btStop.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.btStop.Location = new System.Drawing.Point(73, 3);
            this.btStop.Name = "btStop";
            this.btStop.Size = new System.Drawing.Size(29, 29);
            this.btStop.TabIndex = 7;
            this.btStop.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btStop.UseSelectable = true;
            this.btStop.Click += new System.EventHandler(this.btStop_Click);
            // 
            // btClear
            // 
            this.btClear.BackgroundImage = global::EvvaRio.Properties.Resources.Broom_50;
            this.btClear.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btClear.BackgroundImageInverted = false;
            this.btClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btClear.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btClear.BackgroundImageZoom = 100;
            this.btClear.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.btClear.Location = new System.Drawing.Point(108, 3);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(29, 29);
            this.btClear.TabIndex = 2;
            this.btClear.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btClear.UseSelectable = true;
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            // 
            // btCollapse
            // 
            this.btCollapse.BackgroundImage = global::EvvaRio.Properties.Resources.Collapse_50;
            this.btCollapse.BackgroundImageInverted = false;
            this.btCollapse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btCollapse.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btCollapse.BackgroundImageZoom = 100;
            this.btCollapse.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.btCollapse.Location = new System.Drawing.Point(143, 3);
            this.btCollapse.Name = "btCollapse";
            this.btCollapse.Size = new System.Drawing.Size(29, 29);
            this.btCollapse.TabIndex = 8;
            this.btCollapse.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btCollapse.UseSelectable = true;
            this.btCollapse.Click += new System.EventHandler(this.btCollapse_Click);
            // 
            // btExpand
            // 
            this.btExpand.BackgroundImage = global::EvvaRio.Properties.Resources.Expand_50;
            this.btExpand.BackgroundImageInverted = false;
            this.btExpand.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btExpand.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btExpand.BackgroundImageZoom = 100;
            this.btExpand.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.btExpand.Location = new System.Drawing.Point(178, 3);
            this.btExpand.Name = "btExpand";
            this.btExpand.Size = new System.Drawing.Size(29, 29);
            this.btExpand.TabIndex = 9;
            this.btExpand.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btExpand.UseSelectable = true;
            this.btExpand.Click += new System.EventHandler(this.btExpand_Click);
            // 
            // psWorking
            // 
            this.psWorking.Location = new System.Drawing.Point(213, 3);
            this.psWorking.Maximum = 100;
            this.psWorking.Name = "psWorking";
            this.psWorking.Size = new System.Drawing.Size(29, 29);
            this.psWorking.Speed = 3F;
            this.psWorking.Spinning = false;
            this.psWorking.TabIndex = 11;
            this.psWorking.UseSelectable = true;
            this.psWorking.Value = 25;
            // 
            // lbTimeToEnd
            // 
            this.lbTimeToEnd.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lbTimeToEnd.Location = new System.Drawing.Point(248, 3);
            this.lbTimeToEnd.Margin = new System.Windows.Forms.Padding(3);
            this.lbTimeToEnd.Name = "lbTimeToEnd";
            this.lbTimeToEnd.Size = new System.Drawing.Size(248, 29);
            this.lbTimeToEnd.TabIndex = 6;
            this.lbTimeToEnd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlModules
            // 
            this.pnlModules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlModules.FillControl = false;
            this.pnlModules.FillControlSquare = false;
            this.pnlModules.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.pnlModules.InvalidateScrolling = false;
            this.pnlModules.Location = new System.Drawing.Point(3, 44);
            this.pnlModules.Name = "pnlModules";
            // 
            // pnlModules.ScrollablePanel
            // 
            this.pnlModules.ScrollablePanel.AutoScroll = true;
            this.pnlModules.ScrollablePanel.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.pnlModules.ScrollablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlModules.ScrollablePanel.FillControl = false;
            this.pnlModules.ScrollablePanel.FillControlSquare = false;
            this.pnlModules.ScrollablePanel.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.pnlModules.ScrollablePanel.HideScrollBar = true;
            this.pnlModules.ScrollablePanel.Location = new System.Drawing.Point(0, 0);
            this.pnlModules.ScrollablePanel.Margin = new System.Windows.Forms.Padding(0);
            this.pnlModules.ScrollablePanel.Name = "ScrollablePanel";
            this.pnlModules.ScrollablePanel.ResizeControl = false;
            this.pnlModules.ScrollablePanel.Size = new System.Drawing.Size(1016, 492);
            this.pnlModules.ScrollablePanel.TabIndex = 8;
            this.pnlModules.Size = new System.Drawing.Size(1016, 502);
            this.pnlModules.TabIndex = 5;
            this.pnlModules.UseSelectable = true;
            // 
            // metroButton1
            // 
            this.metroButton1.BackgroundImageInverted = true;
            this.metroButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.metroButton1.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.metroButton1.BackgroundImageZoom = 100;
            this.metroButton1.Location = new System.Drawing.Point(0, 0);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(75, 23);
            this.metroButton1.TabIndex = 0;
            this.metroButton1.UseSelectable = true;
            // 
            // FormScan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1022, 555);
            this.CloseButton = false;
            this.Controls.Add(this.tlp);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormScan";
            this.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.Document;
            this.TabText = "Scan BUS";
            this.Text = "Scan BUS";
            this.Controls.SetChildIndex(this.tlp, 0);
            this.tlp.ResumeLayout(false);
            this.metroFlowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        public System.Windows.Forms.Control.ControlCollection ModuleInfoList
        {
            get
            {
                return pnlModules.ScrollablePanel.Controls;
            }
        }
        private System.Windows.Forms.DBLayoutPanel tlp;
        private MetroFramework.Controls.MetroButton metroButton1;
        private MetroFramework.Controls.MetroFlowLayoutPanel metroFlowLayoutPanel1;
        private MetroFramework.Controls.MetroButton btReadInfo;
        private MetroFramework.Controls.MetroButton btStart;
        private MetroFramework.Controls.MetroButton btStop;
        private MetroFramework.Controls.MetroButton btClear;
        private MetroFramework.Controls.MetroButton btCollapse;
        private MetroFramework.Controls.MetroButton btExpand;
        private MetroFramework.Controls.MetroLabel lbTimeToEnd;
        private MetroFramework.Controls.MetroFlowLayoutPanelScroll pnlModules;
        private MetroFramework.Controls.MetroProgressSpinner psWorking;
    }
}
