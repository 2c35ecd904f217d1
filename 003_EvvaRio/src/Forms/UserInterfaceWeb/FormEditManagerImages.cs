/*
 * Edits the image list held in the global user interface settings through a list-and-detail form
 * built on FormBaseList. The base form drives the flow through overrides. OnSelectionElement takes
 * the chosen row's element into m_element, and OnDetailUpdate fills the controls from it with
 * m_manual raised. The control handlers then write user edits back after calling OnHistoryDo. A
 * separate button bulk-imports images, merges them into the same list by description, sorts it and
 * saves the settings.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvvaRio.FormBase;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.UserInterfaceWeb;
using ObvaRo.Enum;
using GooglePolymer.Base;
using MetroFramework.Controls;

#endregion

namespace EvvaRio.Forms.UserInterfaceWeb
{
    public class FormEditManagerImages : FormBaseList
    {
        #region Private Fields

        /// <summary>
        /// Element shown in the detail panel. It is set by selection, New, Delete and SetElement,
        /// and is null when no row is selected.
        /// </summary>
        private ImageData m_element;

        /// <summary>
        /// Only read and written through GetElementOld/SetElementOld, for the base form's use.
        /// </summary>
        private ImageData m_elementOld;

        #endregion

        /// <summary>
        /// Reads the global settings on every access instead of caching them, so it always reflects
        /// the current Global instance.
        /// </summary>
        private UserInterfaceSettings m_uiSettings
        {
            get { return Global.Instance.UserInterfaceSettings; }
        }

        #region Base Form

        public FormEditManagerImages()
        {
            InitializeComponent();

            m_typeAutoSave = RendaLia.Enum.eAutoSaveType.UserInterfaceSettings;
            m_enableCopyPaste = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Skips the base load and data binding when the form is opened in the designer.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime && DesignMode) return;

            base.OnLoad(e);

            cbType.DataSource = Tables.ImageDataTypeDefine;
        }

        #endregion

        #region Controls Changed

        private void txtDesc_TextChanged(object sender, EventArgs e)
        {
            // m_manual is true while OnDetailUpdate fills the controls, so programmatic text
            // changes neither record history nor rewrite the element.
            if (m_manual) return;

            // History is taken before the element changes, so the snapshot holds the prior value.
            OnHistoryDo();
            m_element.Desc = txtDesc.Text.Trim();
            SetButtonsStatus();
        }

        private void cbType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual) return;

            OnHistoryDo();
            // Maps the combo item back to its enum value through the same table that GetItem uses
            // in OnDetailUpdate.
            m_element.Type = (eImageDataType)Tables.ImageDataTypeDefine.GetValue(cbType.SelectedItem);
            SetButtonsStatus();
        }

        private void pbImage_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (m_manual) return;

            Image img = getImage();
            if (img == null) return;
            OnHistoryDo();

            pbImage.SetImage(img);

            // The image's Tag text becomes the description only when the description is empty; an
            // existing description is kept.
            if (m_element.Desc == string.Empty) m_element.Desc = img.Tag.ToString();
            m_element.Image = img;

            SetButtonsStatus();
        }

        #endregion

        #region Form List

        protected override void OnSelectionElement(DataGridViewRow row)
        {
            // With no row, the element is cleared and OnDetailUpdate returns early, leaving the
            // controls as they were.
            if (row == null)
            {
                m_element = null;
                return;
            }

            m_element = Copy<ImageData>(row.Tag);
        }

        protected override void OnDetailUpdate()
        {
            base.OnDetailUpdate();

            if (m_element == null) return;

            // Suppresses the change handlers while the controls are loaded from the element.
            m_manual = true;

            //update detail
            txtDesc.Text = m_element.Desc;
            txtDesc.SelectAll();
            txtDesc.Focus();

            cbType.SelectedItem = Tables.ImageDataTypeDefine.GetItem(m_element.Type);

            pbImage.SetImage(m_element.Image);

            //end update
            m_manual = false;
        }

        protected override void OnInitializeButtons()
        {
            base.OnInitializeButtons();

            // Undo and Redo are hidden even though the handlers still call OnHistoryDo.
            btUndo.Visible = false;
            btRedo.Visible = false;
        }

        #endregion

        #region Abstract

        protected override bool CheckDetail()
        {
            // No validation: every detail is accepted.
            return true;
        }

        protected override void OnBtNew()
        {
            // The detail controls are not cleared here; only focus moves to the description box.
            m_element = new ImageData();
            txtDesc.SelectAll();
            txtDesc.Focus();
        }

        protected override BaseDataList Elements
        {
            get { return m_uiSettings.Images.GetBaseList(); }
        }

        protected override void OnAddElement(BaseData element)
        {
            m_uiSettings.Images.AddElement((ImageData)element, false);
        }

        protected override void OnBtDelete()
        {
            m_uiSettings.Images.DeleteElement(m_element);
            // A fresh element keeps later handler calls from working on the deleted one.
            m_element = new ImageData();
        }

        protected override BaseData GetElement()
        {
            return m_element;
        }

        protected override BaseData GetElementOld()
        {
            return m_elementOld;
        }

        protected override void SetElement(BaseData value)
        {
            m_element = (ImageData)value;
        }

        protected override void SetElementOld(BaseData value)
        {
            m_elementOld = (ImageData)value;
        }

        #endregion

        #region From POLYMER Icons
        private void btAddImages_Click(object sender, EventArgs e)
        {
            var images = getImages();
            // Yes empties the list first; No merges the imported images into the existing ones.
            if (MessageBox.Show("Sostituisci gli attuali?", "", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                m_uiSettings.Images.Clear();
            }

            foreach (var image in images)
            {
                String name = image.Tag.ToString();
                // Every "icon_" becomes a space before trimming. For example, "icon_luogo_casa"
                // gives "luogo_casa", and "a_icon_b" gives "a  b".
                name = name.Replace("icon_", " ").Trim();

                bool bFound = false;

                Image newImage = IconBase.MakeGrayscale3(image);

                // Matching is by exact description; only the first match gets the new image, and
                // it keeps its type.
                foreach (var item in m_uiSettings.Images)
                {
                    if (item.Desc == name)
                    {
                        item.Image = newImage;
                        bFound = true;
                        break;
                    }
                }

                if (!bFound)
                {
                    ImageData tmpItem = new ImageData();
                     
                    tmpItem.Image = newImage;
                    tmpItem.Desc = name;

                    // The type is set from the name prefix only for new items; a name with none of
                    // these prefixes keeps ImageData's default type.
                    if (name.StartsWith("luogo_")) tmpItem.Type = eImageDataType.Card_Room;
                    if (name.StartsWith("oggetto_")) tmpItem.Type = eImageDataType.Card_Object;
                    if (name.StartsWith("scenario_")) tmpItem.Type = eImageDataType.Card_Scenario;
                    if (name.StartsWith("zona_")) tmpItem.Type = eImageDataType.Card_Zone;
                    if (name.StartsWith("allarme_")) tmpItem.Type = eImageDataType.Card_Alarm;


                    m_uiSettings.Images.AddElement(tmpItem, true);

                }


            }

            // The list is sorted, then the grid is rebuilt from it, and only then are the settings
            // saved.
            m_uiSettings.Images.Sort(BaseData.DelegateSort);

            InitializeElements();
            Global.Instance.Engine.SaveUserInterfaceSettings();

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

        #region Windows Form Designer generated code

        private IContainer components = null;
        private MetroGroupBox gbInfo;
        private MetroLabel metroLabel1;
        private MetroTextBox txtDesc;
        private Priletix.Controls.PictureBoxCustom pbImage;
        private MetroLabel metroLabel5;
        private DBLayoutPanel DBLayoutPanel1;
        private Button btAddImages;
        private MetroLabel metroLabel3;
        private ComboBox cbType;

        #endregion

        private void InitializeComponent()
        {
            this.gbInfo = new MetroFramework.Controls.MetroGroupBox();
            this.DBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel();
            this.pbImage = new Priletix.Controls.PictureBoxCustom();
            this.txtDesc = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.btAddImages = new System.Windows.Forms.Button();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.splitContainer_main.Panel2.SuspendLayout();
            this.splitContainer_main.SuspendLayout();
            this.panel_control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.gbInfo.SuspendLayout();
            this.DBLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer_main
            // 
            this.splitContainer_main.Size = new System.Drawing.Size(521, 297);
            // 
            // panel_control
            // 
            this.panel_control.Controls.Add(this.gbInfo);
            this.panel_control.Size = new System.Drawing.Size(254, 241);
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.DBLayoutPanel1);
            this.gbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbInfo.Location = new System.Drawing.Point(0, 0);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Padding = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.gbInfo.Size = new System.Drawing.Size(254, 241);
            this.gbInfo.TabIndex = 0;
            this.gbInfo.TabStop = false;
            this.gbInfo.Text = "Info";
            this.gbInfo.UseStyleColors = true;
            // 
            // DBLayoutPanel1
            // 
            this.DBLayoutPanel1.AutoSize = true;
            this.DBLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DBLayoutPanel1.ColumnCount = 2;
            this.DBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.DBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.DBLayoutPanel1.Controls.Add(this.txtDesc, 1, 0);
            this.DBLayoutPanel1.Controls.Add(this.metroLabel1, 0, 0);
            this.DBLayoutPanel1.Controls.Add(this.metroLabel5, 0, 2);
            this.DBLayoutPanel1.Controls.Add(this.metroLabel3, 0, 1);
            this.DBLayoutPanel1.Controls.Add(this.pbImage, 0, 2);
            this.DBLayoutPanel1.Controls.Add(this.cbType, 1, 1);
            this.DBLayoutPanel1.Location = new System.Drawing.Point(6, 23);
            this.DBLayoutPanel1.Name = "DBLayoutPanel1";
            this.DBLayoutPanel1.RowCount = 3;
            this.DBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.DBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.DBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.DBLayoutPanel1.Size = new System.Drawing.Size(242, 212);
            this.DBLayoutPanel1.TabIndex = 0;
            // 
            // pbImage
            // 
            this.pbImage.BackColor = System.Drawing.Color.Transparent;
            this.pbImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbImage.ImageSize = new System.Drawing.Size(0, 0);
            this.pbImage.Location = new System.Drawing.Point(83, 59);
            this.pbImage.Name = "pbImage";
            this.pbImage.ReplaceColor = false;
            this.pbImage.Size = new System.Drawing.Size(156, 150);
            this.pbImage.TabIndex = 2;
            this.pbImage.TabStop = false;
            this.pbImage.Zoom = 100;
            this.pbImage.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pbImage_MouseDoubleClick);
            // 
            // txtDesc
            // 
            this.txtDesc.Lines = new string[0];
            this.txtDesc.Location = new System.Drawing.Point(83, 3);
            this.txtDesc.MaxLength = 32767;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.PasswordChar = '\0';
            this.txtDesc.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDesc.SelectedText = "";
            this.txtDesc.Size = new System.Drawing.Size(156, 23);
            this.txtDesc.TabIndex = 0;
            this.txtDesc.UseSelectable = true;
            this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.FontSizeCustom = 0F;
            this.metroLabel5.Location = new System.Drawing.Point(3, 56);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(46, 19);
            this.metroLabel5.TabIndex = 0;
            this.metroLabel5.Text = "Image";
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.FontSizeCustom = 0F;
            this.metroLabel1.Location = new System.Drawing.Point(3, 0);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(74, 19);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "Description";
            // 
            // btAddImages
            // 
            this.btAddImages.Location = new System.Drawing.Point(278, 11);
            this.btAddImages.Name = "btAddImages";
            this.btAddImages.Size = new System.Drawing.Size(75, 23);
            this.btAddImages.TabIndex = 130;
            this.btAddImages.Text = "Add Images";
            this.btAddImages.UseVisualStyleBackColor = true;
            this.btAddImages.Click += new System.EventHandler(this.btAddImages_Click);
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.FontSizeCustom = 0F;
            this.metroLabel3.Location = new System.Drawing.Point(3, 29);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(37, 19);
            this.metroLabel3.TabIndex = 5;
            this.metroLabel3.Text = "Type";
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FormattingEnabled = true;
            this.cbType.Location = new System.Drawing.Point(83, 32);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(156, 21);
            this.cbType.TabIndex = 6;
            this.cbType.SelectionChangeCommitted += new System.EventHandler(this.cbType_SelectionChangeCommitted);
            // 
            // FormEditManagerImages
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(531, 342);
            this.Controls.Add(this.btAddImages);
            this.Name = "FormEditManagerImages";
            this.Text = "User Interface Manager Images";
            this.Controls.SetChildIndex(this.splitContainer_main, 0);
            this.Controls.SetChildIndex(this.btAddImages, 0);
            this.splitContainer_main.Panel2.ResumeLayout(false);
            this.splitContainer_main.Panel2.PerformLayout();
            this.splitContainer_main.ResumeLayout(false);
            this.panel_control.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.gbInfo.ResumeLayout(false);
            this.gbInfo.PerformLayout();
            this.DBLayoutPanel1.ResumeLayout(false);
            this.DBLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
