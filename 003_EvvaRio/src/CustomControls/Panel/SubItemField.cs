/*
 * Binds one keyed value of a virtual element to a horizontal slider with a hidden name label. The
 * parameterised constructor builds the controls and then applies name, unit, range and optional
 * converters. OnDetailUpdate reads the value into the slider, and each user move writes it back
 * and raises a save event.
 */
using System;
using System.Windows.Forms;
using MetroFramework.Components;
using Language.Data;
using System.Drawing;
using Language;
using EvvaRio.CustomControls.UserInterfaceWeb;

namespace EvvaRio.CustomControls.Panel
{
    public class SubItemField : SubItem
    {
        object m_key;
        object m_valueDefault;
        bool m_initialize;
        DateTime m_lastTimeChanded = new DateTime(0);
        Timer m_timer = new Timer();

        private System.ComponentModel.IContainer components = null;
        private GooglePolymer.Controls.Slider ctrlValue;
        private MetroFramework.Controls.MetroLabel lbName;

        /// <summary>
        /// Optional converters between the stored value and the slider's integer. When they are
        /// null, reading uses Convert.ToInt32 and writing stores the plain int.
        /// </summary>
        private Func<object, Int32> ConvertIn { get; set; }
        private Func<Int32, object> ConvertOut { get; set; }

        /// <summary>
        /// No text in this control is registered for translation, so the array is empty.
        /// </summary>
        protected override LanguageElement[] GetLanguageElements()
        {
            LanguageElement[] llanguageElement =
            {
              
            };

            return llanguageElement;
        }

        public SubItemField() : base()
        {
            if (m_initialize)
                return;
            InitializeComponent();
            m_initialize = true;
        }

        public SubItemField(String name, String unit, object key, object valueDefault, int min = 0, int max = 100, Func<object, Int32> convertIn = null, Func<Int32, object> convertOut = null) :
            base()
        {
            if (m_initialize)
                return;

            InitializeComponent();

            m_initialize = true;

            // This call must come after the parameterless InitializeComponent, because it sets
            // properties on ctrlValue and lbName, which that call creates. Its min and max replace
            // the designer range of 0 to 100.
            InitializeComponent(name, unit, key, valueDefault, min, max, convertIn, convertOut);
        }

        protected void InitializeComponent(String name, String unit, object key, object valueDefault, int min = 0, int max = 100, Func<object, Int32> convertIn = null, Func<Int32, object> convertOut = null)
        {
            m_key = key;
            m_valueDefault = valueDefault;

            ConvertIn = convertIn;
            ConvertOut = convertOut;

            lbName.Text = name;
            ctrlValue.Minimum = min;
            ctrlValue.Maximum = max;
            ctrlValue.Unit = unit;
        }

        protected override void OnDetailUpdate()
        {


            if (ConvertIn != null)
            {
                ctrlValue.Value = ConvertIn(m_virtualElement.GetValue(m_key, m_valueDefault));
            }
            else
            {
                // Convert.ToInt32 rounds a double with ties going to the even number, so a stored
                // 2.5 shows as 2 and 3.5 shows as 4.
                ctrlValue.Value = Convert.ToInt32(m_virtualElement.GetValue(m_key, m_valueDefault));
            }
        }

        private void ctrlValue_ValueChanged(object sender, EventArgs e)
        {
            // While m_manual is set or no element is bound, slider changes reach neither the
            // element nor the save event.
            if (m_manual || m_virtualElement == null)
                return;

            if (ConvertOut != null)
            {
                m_virtualElement.SetValue(m_key, ConvertOut(ctrlValue.Value));
            }
            else
            {
                m_virtualElement.SetValue(m_key, ctrlValue.Value);
            }

            RaiseEventSave();
        }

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
            this.ctrlValue = new GooglePolymer.Controls.Slider();
            this.lbName = new MetroFramework.Controls.MetroLabel();
            this.SuspendLayout();
            // 
            // ctrlValue
            // 
            this.ctrlValue.Animated = false;
            this.ctrlValue.AnimationSize = 0.2F;
            this.ctrlValue.AnimationSpeed = GooglePolymer.Controls.Slider.AnimateSpeed.Normal;
            this.ctrlValue.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.ctrlValue.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.ctrlValue.BackColor = System.Drawing.Color.White;
            this.ctrlValue.BackgroundImage = null;
            this.ctrlValue.ButtonAccentColor = System.Drawing.Color.White;
            this.ctrlValue.ButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.ctrlValue.ButtonColor = System.Drawing.Color.White;
            this.ctrlValue.ButtonCornerRadius = ((uint)(2u));
            this.ctrlValue.ButtonSize = new System.Drawing.Size(12, 12);
            this.ctrlValue.ButtonStyle = GooglePolymer.Controls.Slider.ButtonType.Round;
            this.ctrlValue.ContextMenuStrip = null;
            this.ctrlValue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlValue.DecimalPlaces = 0;
            this.ctrlValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlValue.LargeChange = 2;
            this.ctrlValue.Location = new System.Drawing.Point(0, 0);
            this.ctrlValue.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlValue.Maximum = 100;
            this.ctrlValue.MaximumSize = new System.Drawing.Size(150, 42);
            this.ctrlValue.Minimum = 0;
            this.ctrlValue.Name = "ctrlValue";
            this.ctrlValue.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.ctrlValue.ShowButtonOnHover = false;
            this.ctrlValue.Size = new System.Drawing.Size(150, 42);
            this.ctrlValue.SliderFlyOut = GooglePolymer.Controls.Slider.FlyOutStyle.Persistant;
            this.ctrlValue.SmallChange = 1;
            this.ctrlValue.SmoothScrolling = false;
            this.ctrlValue.TabIndex = 15;
            this.ctrlValue.TickColor = System.Drawing.SystemColors.WindowText;
            this.ctrlValue.TickStyle = System.Windows.Forms.TickStyle.None;
            this.ctrlValue.TickType = GooglePolymer.Controls.Slider.TickMode.Standard;
            this.ctrlValue.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.ctrlValue.TrackDepth = 4;
            this.ctrlValue.TrackFillColor = System.Drawing.Color.White;
            this.ctrlValue.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(103)))), ((int)(((byte)(214)))));
            this.ctrlValue.TrackShadow = false;
            this.ctrlValue.TrackShadowColor = System.Drawing.Color.White;
            this.ctrlValue.TrackStyle = GooglePolymer.Controls.Slider.TrackType.Progress;
            this.ctrlValue.Unit = "%";
            this.ctrlValue.Value = 50;
            this.ctrlValue.ValueChanged += new GooglePolymer.Controls.Slider.ValueChangedDelegate(this.ctrlValue_ValueChanged);
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lbName.Location = new System.Drawing.Point(0, 0);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(38, 15);
            this.lbName.TabIndex = 16;
            this.lbName.Text = "Name";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbName.UseStyleColors = true;
            this.lbName.Visible = false;
            // 
            // SubItemField
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ctrlValue);
            this.Controls.Add(this.lbName);
            this.MinimumSize = new System.Drawing.Size(150, 26);
            this.Name = "SubItemField";
            this.Size = new System.Drawing.Size(150, 47);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
