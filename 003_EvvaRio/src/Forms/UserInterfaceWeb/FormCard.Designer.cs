namespace EvvaRio.Forms.UserInterfaceWeb
{
    partial class FormCard
    {
        /// <summary> 
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.dropArea = new EvvaRio.CustomControls.Panel.ItemDropArea();
            this.lbItems = new MetroFramework.Controls.MetroLabel();
            this.lbObjects = new MetroFramework.Controls.MetroLabel();
            this.pbShift = new System.Windows.Forms.PictureBox();
            this.flpObjects = new System.Windows.Forms.Panel();
            this.pnlItems = new EvvaRio.Forms.Controls.PanelItemsStatic();
            this.flpItems = new System.Windows.Forms.Panel();
            this.cbButton = new EvvaRio.CustomControls.ComboBoxBase();
            this.txtButton = new MetroFramework.Controls.MetroTextBox();
            this.pbWait = new System.Windows.Forms.PictureBox();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbShift)).BeginInit();
            this.flpObjects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWait)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 3;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpMain.Controls.Add(this.dropArea, 0, 2);
            this.tlpMain.Controls.Add(this.lbObjects, 2, 0);
            this.tlpMain.Controls.Add(this.pbShift, 1, 1);
            this.tlpMain.Controls.Add(this.flpObjects, 2, 1);
            this.tlpMain.Controls.Add(this.flpItems, 0, 1);
            this.tlpMain.Controls.Add(this.cbButton, 0, 3);
            this.tlpMain.Controls.Add(this.txtButton, 0, 4);
            this.tlpMain.Controls.Add(this.lbItems, 0, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(5, 35);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 5;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(790, 445);
            this.tlpMain.TabIndex = 0;
            // 
            // dropArea
            // 
            this.dropArea.AllowDrop = true;
            this.dropArea.BackColor = System.Drawing.Color.White;
            this.dropArea.Dock = System.Windows.Forms.DockStyle.Top;
            this.dropArea.Font = new System.Drawing.Font("Century Gothic", 12F);
            this.dropArea.ForeColor = System.Drawing.Color.DarkGray;
            this.dropArea.Location = new System.Drawing.Point(0, 336);
            this.dropArea.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.dropArea.Name = "dropArea";
            this.dropArea.Size = new System.Drawing.Size(462, 42);
            this.dropArea.TabIndex = 0;
            this.dropArea.Text = "drag and drop here";
            this.dropArea.DragDrop += new System.Windows.Forms.DragEventHandler(this.dropArea_DragDrop);
            // 
            // lbItems
            // 
            this.lbItems.AutoSize = true;
            this.lbItems.Location = new System.Drawing.Point(3, 0);
            this.lbItems.Name = "lbItems";
            this.lbItems.Size = new System.Drawing.Size(40, 19);
            this.lbItems.TabIndex = 0;
            this.lbItems.Text = "Items";
            // 
            // lbObjects
            // 
            this.lbObjects.AutoSize = true;
            this.lbObjects.Location = new System.Drawing.Point(485, 0);
            this.lbObjects.Name = "lbObjects";
            this.lbObjects.Size = new System.Drawing.Size(53, 19);
            this.lbObjects.TabIndex = 0;
            this.lbObjects.Text = "Objects";
            // 
            // pbShift
            // 
            this.pbShift.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbShift.BackgroundImage = global::EvvaRio.Properties.Resources.Back3_48;
            this.pbShift.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbShift.Location = new System.Drawing.Point(462, 146);
            this.pbShift.Margin = new System.Windows.Forms.Padding(0);
            this.pbShift.Name = "pbShift";
            this.pbShift.Size = new System.Drawing.Size(20, 60);
            this.pbShift.TabIndex = 2;
            this.pbShift.TabStop = false;
            // 
            // flpObjects
            // 
            this.flpObjects.AutoScroll = true;
            this.flpObjects.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpObjects.Controls.Add(this.pnlItems);
            this.flpObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpObjects.Location = new System.Drawing.Point(482, 20);
            this.flpObjects.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.flpObjects.Name = "flpObjects";
            this.flpObjects.Size = new System.Drawing.Size(308, 310);
            this.flpObjects.TabIndex = 1;
            // 
            // pnlItems
            // 
            this.pnlItems.AllowDrop = true;
            this.pnlItems.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlItems.Location = new System.Drawing.Point(0, 0);
            this.pnlItems.LockExternalEvent = false;
            this.pnlItems.Margin = new System.Windows.Forms.Padding(0);
            this.pnlItems.Name = "pnlItems";
            this.pnlItems.ShowSpecificDataInfo = false;
            this.pnlItems.Size = new System.Drawing.Size(306, 0);
            this.pnlItems.TabIndex = 0;
            this.pnlItems.UseSelectable = true;
            // 
            // flpItems
            // 
            this.flpItems.AutoScroll = true;
            this.flpItems.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpItems.Location = new System.Drawing.Point(0, 20);
            this.flpItems.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.flpItems.Name = "flpItems";
            this.flpItems.Size = new System.Drawing.Size(462, 310);
            this.flpItems.TabIndex = 1;
            this.flpItems.Paint += new System.Windows.Forms.PaintEventHandler(this.flpItems_Paint);
            // 
            // cbButton
            // 
            this.cbButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbButton.FormattingEnabled = true;
            this.cbButton.ImageItem = false;
            this.cbButton.ImageList = null;
            this.cbButton.ItemHeight = 23;
            this.cbButton.Location = new System.Drawing.Point(0, 384);
            this.cbButton.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.cbButton.Name = "cbButton";
            this.cbButton.Nullable = false;
            this.cbButton.Size = new System.Drawing.Size(462, 29);
            this.cbButton.TabIndex = 2;
            this.cbButton.UseSelectable = true;
            this.cbButton.SelectionChangeCommitted += new System.EventHandler(this.cbButton_SelectionChangeCommitted);
            // 
            // txtButton
            // 
            this.txtButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtButton.Lines = new string[0];
            this.txtButton.Location = new System.Drawing.Point(0, 419);
            this.txtButton.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.txtButton.MaxLength = 32767;
            this.txtButton.Name = "txtButton";
            this.txtButton.PasswordChar = '\0';
            this.txtButton.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtButton.SelectedText = "";
            this.txtButton.Size = new System.Drawing.Size(462, 23);
            this.txtButton.TabIndex = 3;
            this.txtButton.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtButton.UseSelectable = true;
            this.txtButton.TextChanged += new System.EventHandler(this.txtButton_TextChanged);
            // 
            // pbWait
            // 
            this.pbWait.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbWait.Image = global::EvvaRio.Properties.Resources.spinner;
            this.pbWait.Location = new System.Drawing.Point(234, 151);
            this.pbWait.Name = "pbWait";
            this.pbWait.Size = new System.Drawing.Size(332, 199);
            this.pbWait.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbWait.TabIndex = 1;
            this.pbWait.TabStop = false;
            // 
            // FormCard
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.pbWait);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 500);
            this.Name = "FormCard";
            this.Padding = new System.Windows.Forms.Padding(5, 35, 5, 20);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.StyleColor = System.Drawing.Color.DodgerBlue;
            this.Text = "Card";
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbShift)).EndInit();
            this.flpObjects.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbWait)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private CustomControls.Panel.ItemDropArea dropArea;
        private MetroFramework.Controls.MetroLabel lbItems;
        private MetroFramework.Controls.MetroLabel lbObjects;
        private System.Windows.Forms.PictureBox pbShift;
        private System.Windows.Forms.Panel flpObjects;
        private System.Windows.Forms.Panel flpItems;
        private Forms.Controls.PanelItemsStatic pnlItems;
        private CustomControls.ComboBoxBase cbButton;
        private MetroFramework.Controls.MetroTextBox txtButton;
        private System.Windows.Forms.PictureBox pbWait;
    }
}
