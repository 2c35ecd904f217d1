/*
 * Property panel that edits the maximum run time, in seconds, of a shade object held in Tag.
 * Object_Category casts Tag, and SpecialData reaches its shade-specific data; each yields null
 * when its cast fails. OnLoad copies the stored run time into the numeric box, and edits in the
 * box are written back and saved through Global.Instance. Label text is localized through the
 * ILanguage members, with the section named after the runtime type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GooglePolymer.Interface;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using Language.Interface;
using Language.Data;

namespace EvvaRio.CustomControls.UserInterfaceWeb {
    public class ItemPropertyShade : GooglePolymer.Base.ContainerBase, ILanguage {

		private System.Windows.Forms.TableLayoutPanel tlpMain;
        private GooglePolymer.Controls.LabelEx lbMaxRunTime;
        private EvvaRio.CustomControls.NumericBoxValue nbMaxRunTime;
        /// <summary>
        /// Set while the box is filled from stored data, so the ValueChanged handler ignores that
        /// change.
        /// </summary>
        bool m_manual = false;

        private void InitializeComponent() {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lbMaxRunTime = new GooglePolymer.Controls.LabelEx();
            this.nbMaxRunTime = new EvvaRio.CustomControls.NumericBoxValue();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbMaxRunTime)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.BackColor = System.Drawing.Color.Transparent;
            this.tlpMain.ColumnCount = 4;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tlpMain.Controls.Add(this.lbMaxRunTime, 1, 0);
            this.tlpMain.Controls.Add(this.nbMaxRunTime, 2, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpMain.Size = new System.Drawing.Size(330, 48);
            this.tlpMain.TabIndex = 13;
            // 
            // lbMaxRunTime
            // 
            this.lbMaxRunTime.AutoSize = true;
            this.lbMaxRunTime.DataSource = null;
            this.lbMaxRunTime.Description = "(sec)";
            this.lbMaxRunTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbMaxRunTime.EditLabel = false;
            this.lbMaxRunTime.ForeColorDescription = System.Drawing.Color.LightGray;
            this.lbMaxRunTime.Label = "Max Run Time";
            this.lbMaxRunTime.Location = new System.Drawing.Point(19, 3);
            this.lbMaxRunTime.Name = "lbMaxRunTime";
            this.lbMaxRunTime.Size = new System.Drawing.Size(101, 42);
            this.lbMaxRunTime.TabIndex = 13;
            // 
            // nbMaxRunTime
            // 
            this.nbMaxRunTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nbMaxRunTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nbMaxRunTime.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nbMaxRunTime.ForceRange = false;
            this.nbMaxRunTime.Location = new System.Drawing.Point(182, 7);
            this.nbMaxRunTime.Margin = new System.Windows.Forms.Padding(0);
            this.nbMaxRunTime.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbMaxRunTime.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbMaxRunTime.Name = "nbMaxRunTime";
            this.nbMaxRunTime.Size = new System.Drawing.Size(132, 33);
            this.nbMaxRunTime.TabIndex = 12;
            this.nbMaxRunTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nbMaxRunTime.ValueMaxRif = null;
            this.nbMaxRunTime.ValueMinRif = null;
            this.nbMaxRunTime.ValueObject = 0;
            this.nbMaxRunTime.ValueChanged += new System.EventHandler(this.nbMaxRunTime_ValueChanged);
            // 
            // ItemPropertyShade
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpMain);
            this.MinimumSize = new System.Drawing.Size(80, 40);
            this.Name = "ItemPropertyShade";
            this.Size = new System.Drawing.Size(330, 48);
            this.tlpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nbMaxRunTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		
		
        public ItemPropertyShade() {
			InitializeComponent();
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // Without shade data the box keeps its designer value of 0.
            m_manual = true;
            if (SpecialData != null)
                nbMaxRunTime.ValueObject = SpecialData.MaxRunTimeInSeconds;
            m_manual = false;
            SelectLanguage();
        }


        #region Propriety

        protected VirtualObject_Category_Shade Object_Category {
            get { return Tag as VirtualObject_Category_Shade; }
        }

        protected SpecificData_Shade SpecialData {
            get {
                if (Object_Category == null) return null;
                return Object_Category.SpecificData as SpecificData_Shade;
            }
        }

        #endregion


        private void nbMaxRunTime_ValueChanged(object sender, EventArgs e) {
            if (m_manual || SpecialData == null) return;
            SpecialData.MaxRunTimeInSeconds = nbMaxRunTime.ValueUInt16;
            Global.Instance.RaiseEventSave();
        }


        #region Language

		public string LanguageSection {
			get { return GetLanguagerSection(); }
		}

        public LanguageElement[] LanguageKeys {
			get { return GetLanguageElements(); }
		}

        public void SelectLanguage() {
            // Localization runs only at run time, never in the designer.
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime || DesignMode) return;
            OnSelectLanguage();
        }

        protected virtual string GetLanguagerSection() {
			// For this class the full name
			// EvvaRio.CustomControls.UserInterfaceWeb.ItemPropertyShade yields ItemPropertyShade;
			// a subclass yields its own last name segment.
			string[] Items = GetType().ToString().Split('.');
			return Items[Items.Length - 1];
		}

        protected virtual LanguageElement[] GetLanguageElements() {
            return new LanguageElement[]{
				(LanguageElement)lbMaxRunTime,
			};
        }

        protected virtual void OnSelectLanguage() {
            Global.Instance.LanguageManager.SelectLanguage(this);
        }

        #endregion

    }
}
