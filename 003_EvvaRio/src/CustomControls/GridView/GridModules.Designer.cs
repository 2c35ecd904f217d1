namespace EvvaRio.CustomControls.GridView
{
    partial class GridModules
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gridBaseDataList = new GridBaseDataList();
            this.CH_Image = new System.Windows.Forms.DataGridViewImageColumn();
            this.CH_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH_SN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH_Vers_Firmware = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH_Vers_Setting = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH_Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH_ImageStatus = new System.Windows.Forms.DataGridViewImageColumn();
            this.CH_ImageDownload = new System.Windows.Forms.DataGridViewImageColumn();
            this.CH_Progress = new EvvaRio.Controls.GridView.DataGridViewProgressColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridBaseDataList)).BeginInit();
            this.SuspendLayout();
            // 
            // gridBaseDataList
            // 
            this.gridBaseDataList.AllowUserToResizeRows = false;
            this.gridBaseDataList.AutoAddColumn = true;
            this.gridBaseDataList.AutoSizeHeight = false;
            this.gridBaseDataList.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.gridBaseDataList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridBaseDataList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridBaseDataList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridBaseDataList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridBaseDataList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridBaseDataList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CH_Image,
            this.CH_Name,
            this.CH_Type,
            this.CH_SN,
            this.CH_Vers_Firmware,
            this.CH_Vers_Setting,
            this.CH_Status,
            this.CH_ImageStatus,
            this.CH_ImageDownload,
            this.CH_Progress});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridBaseDataList.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridBaseDataList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBaseDataList.EnableHeadersVisualStyles = false;
            this.gridBaseDataList.Filter = false;
            this.gridBaseDataList.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridBaseDataList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gridBaseDataList.Location = new System.Drawing.Point(0, 0);
            this.gridBaseDataList.Margin = new System.Windows.Forms.Padding(0);
            this.gridBaseDataList.MultiSelect = false;
            this.gridBaseDataList.Name = "gridBaseDataList";
            this.gridBaseDataList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridBaseDataList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridBaseDataList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridBaseDataList.RowTemplate.Height = 30;
            this.gridBaseDataList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridBaseDataList.Size = new System.Drawing.Size(681, 148);
            this.gridBaseDataList.TabIndex = 1;
            this.gridBaseDataList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridBaseDataList_MouseDown);
            // 
            // CH_Image
            // 
            this.CH_Image.HeaderText = "";
            this.CH_Image.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.CH_Image.Name = "CH_Image";
            this.CH_Image.ReadOnly = true;
            this.CH_Image.Width = 30;
            // 
            // CH_Name
            // 
            this.CH_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.CH_Name.HeaderText = "Name";
            this.CH_Name.Name = "CH_Name";
            this.CH_Name.ReadOnly = true;
            // 
            // CH_Type
            // 
            this.CH_Type.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.CH_Type.DefaultCellStyle = dataGridViewCellStyle4;
            this.CH_Type.HeaderText = "Type";
            this.CH_Type.Name = "CH_Type";
            this.CH_Type.ReadOnly = true;
            this.CH_Type.Width = 52;
            // 
            // CH_SN
            // 
            this.CH_SN.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.CH_SN.DefaultCellStyle = dataGridViewCellStyle5;
            this.CH_SN.HeaderText = "Serial Number";
            this.CH_SN.Name = "CH_SN";
            this.CH_SN.ReadOnly = true;
            this.CH_SN.Width = 94;
            // 
            // CH_Vers_Firmware
            // 
            this.CH_Vers_Firmware.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.CH_Vers_Firmware.DefaultCellStyle = dataGridViewCellStyle6;
            this.CH_Vers_Firmware.HeaderText = "Firmware";
            this.CH_Vers_Firmware.Name = "CH_Vers_Firmware";
            this.CH_Vers_Firmware.ReadOnly = true;
            this.CH_Vers_Firmware.Width = 77;
            // 
            // CH_Vers_Setting
            // 
            this.CH_Vers_Setting.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.CH_Vers_Setting.DefaultCellStyle = dataGridViewCellStyle7;
            this.CH_Vers_Setting.HeaderText = "Setting";
            this.CH_Vers_Setting.Name = "CH_Vers_Setting";
            this.CH_Vers_Setting.ReadOnly = true;
            this.CH_Vers_Setting.Width = 67;
            // 
            // CH_Status
            // 
            this.CH_Status.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.CH_Status.HeaderText = "Status";
            this.CH_Status.Name = "CH_Status";
            this.CH_Status.ReadOnly = true;
            this.CH_Status.Width = 62;
            // 
            // CH_ImageStatus
            // 
            this.CH_ImageStatus.HeaderText = "";
            this.CH_ImageStatus.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.CH_ImageStatus.Name = "CH_ImageStatus";
            this.CH_ImageStatus.ReadOnly = true;
            this.CH_ImageStatus.Width = 30;
            // 
            // CH_ImageDownload
            // 
            this.CH_ImageDownload.HeaderText = "";
            this.CH_ImageDownload.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.CH_ImageDownload.Name = "CH_ImageDownload";
            this.CH_ImageDownload.ReadOnly = true;
            this.CH_ImageDownload.Width = 30;
            // 
            // CH_Progress
            // 
            this.CH_Progress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.CH_Progress.HeaderText = "";
            this.CH_Progress.Name = "CH_Progress";
            this.CH_Progress.ProgressBarColor = System.Drawing.Color.Empty;
            this.CH_Progress.ReadOnly = true;
            // 
            // GridModules
            // 
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.gridBaseDataList);
            this.Name = "GridModules";
            this.Size = new System.Drawing.Size(681, 148);
            ((System.ComponentModel.ISupportInitialize)(this.gridBaseDataList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GridBaseDataList gridBaseDataList;
        private System.Windows.Forms.DataGridViewImageColumn CH_Image;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH_SN;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH_Vers_Firmware;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH_Vers_Setting;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH_Status;
        private System.Windows.Forms.DataGridViewImageColumn CH_ImageStatus;
        private System.Windows.Forms.DataGridViewImageColumn CH_ImageDownload;
        private EvvaRio.Controls.GridView.DataGridViewProgressColumn CH_Progress;
    }
}
