/*
 * Shows one module's identification (name, type, serial number, firmware and setting versions, and
 * optionally a build status) as rows of a static property grid, with the module image beside it
 * and reset, self-show and erase buttons. Rows live in two dictionaries: m_keys maps each eRow to
 * its localized label, and m_items, the grid's data source, maps that label to the shown string.
 * SetElement binds an IdentTable, rebuilds the rows and fills them; OnRefreshElement then updates
 * single rows on module reset, ident reads and setting manager refreshes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DataSourceChange.Data;
using Priletix.Controls;
using ZenbeVel.Controls;
using ObvaRo.Data;
using ObvaRo.Data.Project;
using ObvaRo.Enum;
using RendaLia;
using RendaLia.Data;
using MetroFramework.Controls;
using EvvaRio.Properties;

using EvvaRio.CustomControls.PropertyGrid;
using ID_Label = RendaLia.ID_Label;

namespace EvvaRio.CustomControls
{
    public class ModuleInfoControlEx : UserControlRefreshable
    {
        #region Base

            #region "Variables"

		    public const int MIN_WIDTH = 300;

            private IContainer components;

            /// <summary>
            /// Grid data source: localized row label to displayed value, written only through
            /// SetValue.
            /// </summary>
            private Dictionary<object, object> m_items;

            /// <summary>
            /// Row label per eRow; a row without an entry here can't be set, so Status exists only
            /// when status display was requested.
            /// </summary>
            private Dictionary<object, string> m_keys;

            private IdentTable m_ident;

            /// <summary>
            /// Set by SetElement; decides whether the Status row exists, is refreshed and gets the
            /// painted icon.
            /// </summary>
            private bool m_showStatus;

            #endregion
            #region "Enums"

            private enum eRow
            {
                Name, Type, SerialNumber, VersionFW, VersionSetting, Status,
            }

            #endregion
            #region Protected

            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            #endregion

            #region Private

            /// <summary>
            /// Three columns hold the image (90 px), the grid (300 px) and the auto-sized button
            /// strip; a 5 px second row carries the hidden progress bar across the first two
            /// columns.
            /// </summary>
            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleInfoControlEx));
                this.tlpMain = new System.Windows.Forms.DBLayoutPanel(this.components);
                this.progressBar = new ProgressBar();
                this.pbImage = new System.Windows.Forms.PictureBox();
                this.pgs = new EvvaRio.CustomControls.PropertyGrid.PropertyGridStatic();
                this.flpMenu = new ZenbeVel.Controls.FlowLayoutPanelEx();
                this.btReset = new MetroFramework.Controls.MetroButton();
                this.btShowOneself = new MetroFramework.Controls.MetroButton();
                this.btClearMemory = new MetroFramework.Controls.MetroButton();
                this.tTip = new MetroFramework.Components.MetroToolTip();
                this.tlpMain.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
                this.flpMenu.SuspendLayout();
                this.SuspendLayout();
                // 
                // tlpMain
                // 
                this.tlpMain.AutoSize = true;
                this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                this.tlpMain.BackColor = System.Drawing.Color.Transparent;
                this.tlpMain.ColumnCount = 3;
                this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
                this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
                this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
                this.tlpMain.Controls.Add(this.progressBar, 0, 1);
                this.tlpMain.Controls.Add(this.pbImage, 0, 0);
                this.tlpMain.Controls.Add(this.pgs, 1, 0);
                this.tlpMain.Controls.Add(this.flpMenu, 2, 0);
                this.tlpMain.Location = new System.Drawing.Point(0, 0);
                this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
                this.tlpMain.Name = "tlpMain";
                this.tlpMain.RowCount = 2;
                this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
                this.tlpMain.Size = new System.Drawing.Size(420, 105);
                this.tlpMain.TabIndex = 0;
                // 
                // progressBar
                // 
                this.progressBar.AutoProgress = true;
                this.tlpMain.SetColumnSpan(this.progressBar, 2);
                this.progressBar.Dock = System.Windows.Forms.DockStyle.Top;
                this.progressBar.Location = new System.Drawing.Point(0, 100);
                this.progressBar.Margin = new System.Windows.Forms.Padding(0);
                this.progressBar.MinimumSize = new System.Drawing.Size(0, 5);
                this.progressBar.Name = "progressBar";
                this.progressBar.Size = new System.Drawing.Size(420, 5);
                this.progressBar.TabIndex = 4;
                this.progressBar.Visible = false;
                // 
                // pbImage
                // 
                this.pbImage.BackColor = System.Drawing.Color.Transparent;
                this.pbImage.Dock = System.Windows.Forms.DockStyle.Fill;
                this.pbImage.ImageLocation = "";
                this.pbImage.Location = new System.Drawing.Point(3, 3);
                this.pbImage.Name = "pbImage";
                this.pbImage.Size = new System.Drawing.Size(84, 94);
                this.pbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                this.pbImage.TabIndex = 0;
                this.pbImage.TabStop = false;
                this.pbImage.Paint += new System.Windows.Forms.PaintEventHandler(this.pbImage_Paint);
                // 
                // pgs
                // 
                this.pgs.AutoHeight = true;
                this.pgs.BackColor = System.Drawing.Color.White;
                this.pgs.Border = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
                this.pgs.Dock = System.Windows.Forms.DockStyle.Top;
                this.pgs.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.pgs.ForeColorGrid = System.Drawing.Color.LightGray;
                this.pgs.Location = new System.Drawing.Point(90, 0);
                this.pgs.Margin = new System.Windows.Forms.Padding(0);
                this.pgs.Name = "pgs";
                this.pgs.ResizeColumns = false;
                this.pgs.SelectedObject = null;
                this.pgs.Size = new System.Drawing.Size(300, 0);
                this.pgs.TabIndex = 5;
                this.pgs.WidthKey = 100F;
                this.pgs.SizeChanged += new System.EventHandler(this.pgs_SizeChanged);
                this.pgs.Paint += new System.Windows.Forms.PaintEventHandler(this.Info_Paint);
                // 
                // flpMenu
                // 
                this.flpMenu.AutoFill = false;
                this.flpMenu.AutoScroll = true;
                this.flpMenu.BackColor = System.Drawing.Color.Transparent;
                this.flpMenu.Controls.Add(this.btReset);
                this.flpMenu.Controls.Add(this.btShowOneself);
                this.flpMenu.Controls.Add(this.btClearMemory);
                this.flpMenu.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
                this.flpMenu.Location = new System.Drawing.Point(390, 0);
                this.flpMenu.Margin = new System.Windows.Forms.Padding(0);
                this.flpMenu.Name = "flpMenu";
                this.flpMenu.Size = new System.Drawing.Size(30, 100);
                this.flpMenu.TabIndex = 6;
                this.flpMenu.WrapContents = false;
                // 
                // btReset
                // 
                this.btReset.BackgroundImage = global::EvvaRio.Properties.Resources.Refresh_Shield_48;
                this.btReset.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.btReset.BackgroundImageInverted = false;
                this.btReset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
                this.btReset.BackgroundImageShift = new System.Drawing.Point(0, 0);
                this.btReset.BackgroundImageZoom = 100;
                this.btReset.Location = new System.Drawing.Point(0, 3);
                this.btReset.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
                this.btReset.Name = "btReset";
                this.btReset.Size = new System.Drawing.Size(29, 29);
                this.btReset.TabIndex = 4;
                this.btReset.UseSelectable = true;
                this.btReset.Click += new System.EventHandler(this.resetToolStripMenuItem_Click);
                // 
                // btShowOneself
                // 
                this.btShowOneself.BackgroundImage = global::EvvaRio.Properties.Resources.ShowOneself_48;
                this.btShowOneself.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.btShowOneself.BackgroundImageInverted = false;
                this.btShowOneself.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
                this.btShowOneself.BackgroundImageShift = new System.Drawing.Point(0, 0);
                this.btShowOneself.BackgroundImageZoom = 100;
                this.btShowOneself.Location = new System.Drawing.Point(0, 35);
                this.btShowOneself.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
                this.btShowOneself.Name = "btShowOneself";
                this.btShowOneself.Size = new System.Drawing.Size(29, 29);
                this.btShowOneself.TabIndex = 4;
                this.btShowOneself.UseSelectable = true;
                this.btShowOneself.Click += new System.EventHandler(this.showOneSelfToolStripMenuItem_Click);
                // 
                // btClearMemory
                // 
                this.btClearMemory.BackgroundImage = global::EvvaRio.Properties.Resources.Erase_50;
                this.btClearMemory.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.btClearMemory.BackgroundImageInverted = false;
                this.btClearMemory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
                this.btClearMemory.BackgroundImageShift = new System.Drawing.Point(0, 0);
                this.btClearMemory.BackgroundImageZoom = 100;
                this.btClearMemory.Location = new System.Drawing.Point(0, 67);
                this.btClearMemory.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
                this.btClearMemory.Name = "btClearMemory";
                this.btClearMemory.Size = new System.Drawing.Size(29, 29);
                this.btClearMemory.TabIndex = 4;
                this.btClearMemory.UseSelectable = true;
                this.btClearMemory.Click += new System.EventHandler(this.eraseToolStripMenuItem_Click);
                // 
                // tTip
                // 
                this.tTip.Controls = ((System.Collections.ArrayList)(resources.GetObject("tTip.Controls")));
                this.tTip.Name = "toolTip";
                this.tTip.Style = MetroFramework.MetroColorStyle.Blue;
                this.tTip.StyleManager = null;
                this.tTip.Theme = MetroFramework.MetroThemeStyle.Light;
                // 
                // ModuleInfoControlEx
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.AutoSize = true;
                this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                this.BackColor = System.Drawing.Color.White;
                this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.Controls.Add(this.tlpMain);
                this.Name = "ModuleInfoControlEx";
                this.Size = new System.Drawing.Size(420, 105);
                this.tlpMain.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
                this.flpMenu.ResumeLayout(false);
                this.ResumeLayout(false);
                this.PerformLayout();

            }

            /// <summary>
            /// Returns the label string, which is also the row's key in m_items and in the grid.
            /// </summary>
            private object GetKey(eRow item)
            {
                return m_keys[item];
            }

            /// <summary>
            /// Refreshes only the name and both versions; type, serial number and status keep their
            /// last values.
            /// </summary>
            public void RefreshDataSource()
            {
                SetValue(eRow.Name, m_ident.GetName());
                SetValue(eRow.VersionFW, m_ident.GetVersionFirmware());
                SetValue(eRow.VersionSetting, m_ident.GetVersionSetting());
                pgs.RefreshDataSource();
            }

            #endregion

        #endregion

        #region Contructors

        /// <summary>
        /// The grid is built before the design-mode check, so the designer still shows empty rows;
        /// the three contexts registered afterwards are the ones OnRefreshElement handles.
        /// </summary>
        public ModuleInfoControlEx()
        {
            m_items = new Dictionary<object, object>();
            m_keys = new Dictionary<object, string>();
            m_ident = new IdentTable();

            InitializeComponent();
            InitializeGridInfo();

            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || base.DesignMode)
                return;

            base.RaiseEventAdd(eContext.ModuleReset);
            base.RaiseEventAdd(eContext.ModuleIdent);
            base.RaiseEventAdd(eContextDataStorage.SettingManager_Refresh);
        }

        #endregion

        #region Properties

        private IdentTable Ident
        {
            get { return m_ident; }
        }

        public Module Module
        {
            get { return m_ident.Parent; }
        }

        #endregion

        #region Events

        #region Protected

        /// <summary>
        /// Tooltips get their localized texts at load, and the tooltip shares the control's style
        /// manager.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            tTip.StyleManager = StyleManager;
            tTip.SetToolTip(btReset, Global.Instance.GetStringLanguage(ID_Label.Reset));
            tTip.SetToolTip(btShowOneself, Global.Instance.GetStringLanguage(ID_Label.ShowOneself));
            tTip.SetToolTip(btClearMemory, Global.Instance.GetStringLanguage(ID_Label.Clear_Settings));
        }

        /// <summary>
        /// Each handled context needs at least one argument, and each branch acts only when that
        /// argument refers to the bound module, ident or module ID.
        /// </summary>
        protected override void OnRefreshElement(object sender, Context context, params object[] arg)
        {
            base.OnRefreshElement(sender, context, arg);

            if (arg.Length == 0)
                return;

            if (context == eContext.ModuleReset)
            {
                Module module = arg[0] as Module;
                if (module != this.Module)
                    return;
                SetValue(eRow.Name, m_ident.GetName());
                pgs.RefreshItem(GetKey(eRow.Name));
            }

            if (context == eContext.ModuleIdent)
            {
                IdentTable ident = arg[0] as IdentTable;
                if (ident != this.Ident)
                    return;
                SetValue(eRow.VersionFW, Ident.GetVersionFirmware());
                SetValue(eRow.VersionSetting, Ident.GetVersionSetting());
				pgs.RefreshItem(GetKey(eRow.VersionFW));
                pgs.RefreshItem(GetKey(eRow.VersionSetting));
            }
            // Status is refreshed only when the argument is this module's ID and the status row
            // exists.
            if (context == eContextDataStorage.SettingManager_Refresh)
            {
                if (this.Module == null)
                    return;

                if (arg.Length == 0)
                {
                    SetValue(eRow.Status, GetStatusText());
                    pgs.RefreshItem(GetKey(eRow.Status));
                }
                else
                {
                    object key = arg[0];
                    if (object.Equals(key, this.Module.ID) && m_showStatus)
                    {
                        SetValue(eRow.Status, GetStatusText());
                        pgs.RefreshItem(GetKey(eRow.Status));
                    }
                }                
            }
        }

        #endregion

        #region Private

        private DBLayoutPanel tlpMain;
        private PictureBox pbImage;
        private ProgressBar progressBar;
        
        private PropertyGridStatic pgs;
        private FlowLayoutPanelEx flpMenu;
        private MetroButton btReset;
        private MetroButton btShowOneself;
        private MetroFramework.Components.MetroToolTip tTip;
        private MetroButton btClearMemory;

        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// m_showStatus is set before InitializeGridInfo and RefreshElement because both read it.
        /// The button strip shows only when showControl is true and the module was detected. Any
        /// exception, such as one from an element that isn't an IdentTable, is swallowed and leaves
        /// the control partly updated.
        /// </summary>
        public void SetElement(object element, bool showControl = false, bool showStatus = false)
        {
            try
            {
                m_ident = element as IdentTable; 
                progressBar.Tag = this.Module;
                flpMenu.Visible = showControl && Module.Ident.WasDetected();
                m_showStatus = showStatus;
                InitializeGridInfo(showStatus);
                RefreshElement();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Compares by reference, so only the same IdentTable that was passed to SetElement
        /// matches.
        /// </summary>
        public bool Contains(object element)
        {
            if (m_ident == null)
                return false;

            if (m_ident == element)
                return true;

            return false;
        }

        /// <summary>
        /// Gives "---" with no module or an undetected one; a detected module reads
        /// ready-to-download when the setting manager holds its ID, else to-build. GetStatusImage
        /// picks its icon by the same test.
        /// </summary>
        private string GetStatusText()
        {
            string text = "---";

            if (this.Module != null)
                if (this.Module.Ident.WasDetected())
                {
                    if (Global.Instance.SettingManager.Contains(this.Module.ID, true))
                        text = Global.Instance.DefineLabels.GetValue(ID_Label.ReadyToDownload);
                    else
                        text = Global.Instance.DefineLabels.GetValue(ID_Label.ToBuild);
                }

            return text;
        }


        #region Private

        #region Initialize

        /// <summary>
        /// Clears both dictionaries and re-adds each row with an empty value in this order; Status
        /// is added only when showStatus is true. The grid is then bound to m_items again.
        /// </summary>
        private void InitializeGridInfo(bool showStatus = false)
        {
            m_items.Clear();
            m_keys.Clear();
            m_keys.Add(eRow.Name, Global.Instance.DefineLabels.GetValue(ID_Label.Name));
            SetValue(eRow.Name, string.Empty);
            m_keys.Add(eRow.Type, Global.Instance.DefineLabels.GetValue(ID_Label.Type));
            SetValue(eRow.Type, string.Empty);
            m_keys.Add(eRow.SerialNumber, Global.Instance.DefineLabels.GetValue(ID_Label.SerialNumber));
            SetValue(eRow.SerialNumber, string.Empty);
            m_keys.Add(eRow.VersionFW, Global.Instance.DefineLabels.GetValue(ID_Label.VersionFW));
            SetValue(eRow.VersionFW, string.Empty);
            m_keys.Add(eRow.VersionSetting, Global.Instance.DefineLabels.GetValue(ID_Label.VersionSetting));
            SetValue(eRow.VersionSetting, string.Empty);
            if (showStatus)
            {
                m_keys.Add(eRow.Status, Global.Instance.DefineLabels.GetValue(ID_Label.Status));
                SetValue(eRow.Status, string.Empty);
            }
            pgs.SelectedObject = m_items;
        }

        #endregion
        #region Refresh

        /// <summary>
        /// Fills every row from the bound ident and reloads the grid; m_ident and its Owner must be
        /// set.
        /// </summary>
        private void RefreshElement()
        {
            this.pbImage.Image = Ident.Owner.Image;
            SetValue(eRow.Name, Ident.GetName());
            SetValue(eRow.Type, Ident.GetModuleType());
            SetValue(eRow.SerialNumber, Ident.GetSerialNumber());
            SetValue(eRow.VersionFW, Ident.GetVersionFirmware());
            SetValue(eRow.VersionSetting, Ident.GetVersionSetting());
            if (m_showStatus)
                SetValue(eRow.Status, GetStatusText());
            pgs.RefreshDataSource();
        }

        /// <summary>
        /// key is an eRow and must have a label in m_keys; the value is stored under that label,
        /// and the entry is added on first use.
        /// </summary>
        private void SetValue(object key, string value)
        {
            string id = m_keys[key];
            if (!m_items.ContainsKey(id))
                m_items.Add(id, string.Empty);
            m_items[id] = value;
        }

        #endregion

        #region Draw

        #region Get and Set

        /// <summary>
        /// A quarter of the image width in whole pixels, e.g. 84 px wide gives 21.
        /// </summary>
        private int Size_ImageInfo
        {
            get
            {
                return pbImage.Width * 25 / 100;
            }
        }

        private Bitmap GetStatusImage()
        {
            Bitmap statusImage = Resources.NoDownload_50;
            if (this.Module != null)
                if (this.Module.Ident.WasDetected())
                {
                    if (Global.Instance.SettingManager.Contains(this.Module.ID, true))
                        statusImage = Resources.Ok_48;
                    else
                        statusImage = Resources.Build_50;
                }
            return statusImage;
        }

        #endregion
        
        private void pbImage_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Draws a box at the grid's right edge, as wide as the two version rows are tall minus 2:
        /// if those rows span 28 px, the box is 26 by 28 at x = grid width - 26, and the status
        /// icon inside it is 26 * 80 / 100 = 20 px.
        /// </summary>
        private void Info_Paint(object sender, PaintEventArgs e)
        {
            if (!m_showStatus)
                return;

            PropertyGridStatic.PropertyItemCollection info_name;
            Rectangle rect;

            info_name = pgs.GetRange(new object[] { GetKey(eRow.VersionFW), GetKey(eRow.VersionSetting) });
            rect = Rectangle.Round(info_name.DisplayRectangle);
            rect.Width = (int)info_name.DisplayRectangle.Height - 2;
            rect.X = this.pgs.Width - rect.Width;
            using (Brush brush = new SolidBrush(Global.Instance.GetColorBack_Control()))
                e.Graphics.FillRectangle(brush, rect);
            using (Pen pen = new Pen(Global.Instance.GetColorBorder()))
                e.Graphics.DrawRectangle(pen, rect);
            DrawImageCenter(e.Graphics, rect, GetStatusImage(), 80);
        }

        /// <summary>
        /// Places a Size_ImageInfo square at the bottom right of the rectangle measured from 0,0,
        /// since Left and Top aren't added.
        /// </summary>
        private void DrawImage(Graphics g, Rectangle rectangle, Bitmap bitmap)
        {
            Rectangle rectangleImage = new Rectangle();
            int size = Size_ImageInfo;
            rectangleImage.X = rectangle.Width - size;
            rectangleImage.Y = rectangle.Height - size;
            rectangleImage.Width = size;
            rectangleImage.Height = size;
            g.DrawImage(bitmap, rectangleImage);
        }
        
        /// <summary>
        /// Square of side width * scale / 100, centered in the rectangle; a 30 px wide rectangle at
        /// scale 80 gives 24 px, placed 3 px in from the left.
        /// </summary>
        private void DrawImageCenter(Graphics g, Rectangle rectangle, Bitmap bitmap, int scale = 100)
        {
            int size = rectangle.Width * scale / 100;
            Rectangle rectangleImage = new Rectangle(0, 0, size, size);
            rectangleImage.X = rectangle.Left + rectangle.Width / 2 - rectangleImage.Width / 2;
            rectangleImage.Y = rectangle.Top + rectangle.Height / 2 - rectangleImage.Height / 2;
            g.DrawImage(bitmap, rectangleImage);
        }

        #endregion

        /// <summary>
        /// Keeps the image column as wide as the grid is tall, so the image area grows and shrinks
        /// with the row count.
        /// </summary>
        private void pgs_SizeChanged(object sender, EventArgs e)
        {   
			tlpMain.ColumnStyles[0].Width = pgs.Height;
        }        

		/// <summary>
		/// Gives the grid column what is left of width after the image column, e.g. 400 with a 90
		/// px image column leaves 310.
		/// </summary>
		public void SetWidth(int width)
        {
            float column_0_width = tlpMain.ColumnStyles[0].Width;
            float column_1_width = width - column_0_width;            
            tlpMain.ColumnStyles[1].Width = column_1_width;
        }

        #endregion

        /// <summary>
        /// The three buttons pass the bound ident to the bus manager's reset, show-oneself and
        /// erase requests.
        /// </summary>
        private void resetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Global.Instance.BusManager.Reset(Ident);
        }

        private void showOneSelfToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Global.Instance.BusManager.ShowOneSelf(Ident);
        }

        private void eraseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Global.Instance.BusManager.Erase(Ident);
        }

        #endregion
    }
}
