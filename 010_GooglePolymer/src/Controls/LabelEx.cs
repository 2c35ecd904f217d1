/*
 * Draws a label line and, when a description is set, a second line beneath it in its own colour,
 * and lets the label be edited in place through a borderless text box. Label, Description, Font
 * and AutoSize changes go through OnInvalidate, which clears the cached rectangles and, with
 * AutoSize on, resizes the control to the measured text. Painting and the text box layout read
 * those lazily rebuilt rectangles. Setting EditLabel shows the text box; Return, Leave or lost
 * focus commit through TextEditChanged, which cleans and checks the text, renames the data source
 * and raises a save.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using GooglePolymer.Tools;
using GooglePolymer.Interface;

namespace GooglePolymer.Controls
{
    public class LabelEx : UserControl
    {
        public delegate Boolean CheckValidText(String text);

        private IContainer components;
        public CheckValidText CheckValidDelegate;
        TextBox editTextCtrl;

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
            this.SuspendLayout();
            //
            // LabelEx
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.DoubleBuffered = true;
            this.Name = "LabelEx";
            this.Size = new System.Drawing.Size(388, 79);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// With no validator assigned, every cleaned edit is accepted.
        /// </summary>
        Boolean OnCheckValid(String text)
        {
            if (CheckValidDelegate == null)
                return true;
            else
                return CheckValidDelegate(text);
        }

        #region Manual
        /// <summary>
        /// Set while the control changes its own Size or Label, so OnSizeChanged skips a second
        /// layout pass and TextEditChanged closes editing without committing. It is a plain flag,
        /// not a count, so any ManualDisable clears it, including the one at the end of
        /// OnInvalidate.
        /// </summary>
        bool m_manual = false;
        void ManualEnable() { m_manual = true; }
        void ManualDisable() { m_manual = false; }
        bool Manual() { return m_manual; }
        #endregion

        public override string Text
        {
            get
            {
                return this.Label;
            }
            set
            {
                this.Label = value;
            }
        }

        bool m_autoSize = true;
        String m_label = String.Empty;
        Graphics m_graphics;
        IPolymerElement m_dataSource;
        String m_description = String.Empty;
        Color m_foreColorDescription = Color.LightGray;
        bool m_editLabel = false;

        public LabelEx()
        {
            InitializeComponent();
            // The text box is created once here but is only in Controls while EditLabel is true.
            editTextCtrl = new System.Windows.Forms.TextBox();
            editTextCtrl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            editTextCtrl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            editTextCtrl.LostFocus += new EventHandler(editTextCtrl_LostFocus);
            editTextCtrl.Leave += new EventHandler(editTextCtrl_Leave);
            editTextCtrl.KeyUp += new KeyEventHandler(editTextCtrl_KeyUp);
        }

        /// <summary>
        /// Return commits the edit; Escape turns EditLabel off without applying the typed text, so
        /// any Leave or LostFocus that follows returns early.
        /// </summary>
        void editTextCtrl_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TextEditChanged();
            }

            if (e.KeyCode == Keys.Escape)
            {
                EditLabel = false;
            }
        }

        /// <summary>
        /// Leave and LostFocus can both fire for one exit; once the first call has committed,
        /// EditLabel is false and the second does nothing.
        /// </summary>
        void editTextCtrl_Leave(object sender, EventArgs e)
        {
            TextEditChanged();
        }

        void editTextCtrl_LostFocus(object sender, EventArgs e)
        {
            TextEditChanged();
        }

        /// <summary>
        /// Creates a new Graphics on each access; it is used only to measure text.
        /// </summary>
        protected Graphics Graphics
        {
            get
            {
                m_graphics = CreateGraphics();
                return m_graphics;
            }
        }

        public IPolymerElement DataSource
        {
            get { return m_dataSource; }
            set
            {
                m_dataSource = value;
                DetailUpdate();
            }
        }

        /// <summary>
        /// Skipped in the designer and when no source is set; the source's Name and Description are
        /// trimmed before display.
        /// </summary>
        public void DetailUpdate()
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || this.DesignMode)
                return;
                    
            if (DataSource == null)
                return;

            ManualEnable();
            Label = DataSource.Name.Trim();
            Description = DataSource.Description.Trim();
            ManualDisable();
        }

        private SizeF MeasureString(String text, Font font)
        {
            return Graphics.MeasureString(text, font);
        }

        /// <summary>
        /// A whitespace-only description counts as absent, so it gets no second line and no extra
        /// height.
        /// </summary>
        bool WithDescription()
        {
            return !String.IsNullOrEmpty(m_description.Trim());
        }

        /// <summary>
        /// Width of the wider of label and description, truncated to whole pixels: 80.6 and 120.2
        /// give 120.
        /// </summary>
        int GetMaxWidth()
        {
            SizeF sizeFLabel = MeasureString(Label, Font);
            SizeF sizeFDescription;

            int LabelWidth;
            int DescriptionWidth;
            sizeFDescription = MeasureString(Description, Font);

            LabelWidth = (int)(sizeFLabel.Width);
            DescriptionWidth = (int)sizeFDescription.Width;

            if(LabelWidth>DescriptionWidth)
                return LabelWidth;
            else
                return DescriptionWidth;
        }

        /// <summary>
        /// One measured line of the label, doubled when a description is shown: a 13 pixel line
        /// gives 26.
        /// </summary>
        int GetMaxHeight()
        {
            int yL = (int)MeasureString(Text, Font).Height;
            if (WithDescription())
                yL += yL;

            return yL;
        }

        #region Properties

        /// <summary>
        /// Declared without override, so it hides the base AutoSize; toggling it relayouts the
        /// control.
        /// </summary>
        public Boolean AutoSize
        {
            get { return m_autoSize; }
            set
            {
                m_autoSize = value;
                OnInvalidate();
            }
        }

        public String Label
        {
            get { return m_label;}
            set
            {
                m_label = value;
                OnInvalidate();
            }
        }

        public String Description
        {
            get { return m_description; }
            set
            {
                m_description = value;
                OnInvalidate();
            }
        }

        public Color ForeColorDescription
        {
            get { return m_foreColorDescription; }
            set
            {
                m_foreColorDescription = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The flag is stored before ShowTextBox runs, so focus events raised while the box is
        /// shown or removed already see the new value.
        /// </summary>
        public bool EditLabel
        {
            get { return m_editLabel; }
            set
            {
                m_editLabel = value;
                ShowTextBox(value);
            }
        }

        #endregion

        /// <summary>
        /// Clears both cached rectangles so they are rebuilt from current text and font. With
        /// AutoSize, assigning Size raises OnSizeChanged; Manual is set first so that handler
        /// returns instead of calling back in.
        /// </summary>
        void OnInvalidate()
        {
            ManualEnable();

            m_rectTot = Rectangle.Empty;
            m_rectText = Rectangle.Empty;
            
            if (AutoSize)
                Size = Size.Round(RectTot.Size);
            
            Invalidate();
            ManualDisable();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            OnInvalidate();
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            Invalidate();
        }

        /// <summary>
        /// A resize from outside clears the caches so the fixed-size layout follows the new Width
        /// and Height.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (Manual()) return;
            OnInvalidate();
        }

        /// <summary>
        /// Rectangle.Empty marks the cache as stale. Without AutoSize it is the control's own
        /// bounds, with it the measured text size.
        /// </summary>
        Rectangle m_rectTot = Rectangle.Empty;
        protected Rectangle RectTot
        {
            get
            {
                if (m_rectTot == Rectangle.Empty)
                {
                    m_rectTot = new Rectangle(0, 0, this.Width, this.Height);
                    if (AutoSize)
		            {
                        m_rectTot.Width = GetMaxWidth();
			            m_rectTot.Height = GetMaxHeight();
		            }
                }
                return m_rectTot;
            }
        }

        Rectangle m_rectText = Rectangle.Empty;
        /// <summary>
        /// The label area is all of RectTot, or its top half when a description exists. Rebuilding
        /// it also lays out the edit box, so the box only moves when this cache is rebuilt; with a
        /// fixed size the box starts at the vertical middle, so a 40 pixel tall area puts its top
        /// at 20.
        /// </summary>
        protected Rectangle RectText
        {
            get
            {
                if (m_rectText == Rectangle.Empty)
                {
                    m_rectText = new Rectangle(0, 0, RectTot.Width, RectTot.Height);

                    if (WithDescription())
                       m_rectText.Height = RectTot.Height / 2;

                    editTextCtrl.Left = m_rectText.Left;
                    if (AutoSize)
                    editTextCtrl.Top = m_rectText.Top;
                    else
                        editTextCtrl.Top = m_rectText.Bottom - m_rectText.Height / 2;
                    
                    editTextCtrl.Width = m_rectText.Width;
                    editTextCtrl.Height = m_rectText.Height; 
                    editTextCtrl.Font = this.Font;
                }
                return m_rectText;
            }
        }

        /// <summary>
        /// Directly under the label area with the same height, so the two halves fill RectTot.
        /// </summary>
        protected Rectangle RectDescription
        {
            get
            {
                return new Rectangle(0, RectText.Bottom, RectTot.Width, RectText.Height);
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            TextRenderer.DrawText(e.Graphics, Label, Font, Rectangle.Round(RectText), ForeColor, TextFormatFlagsText);
            if (WithDescription())
                TextRenderer.DrawText(e.Graphics, Description, Font, Rectangle.Round(RectDescription), ForeColorDescription, TextFormatFlagsDescription);
        }

        /// <summary>
        /// With a fixed size the label is bottom-aligned and the description top-aligned, so the
        /// lines meet at the middle; text that does not fit ends in an ellipsis.
        /// </summary>
        protected TextFormatFlags TextFormatFlagsText
        {
            get
            {
                TextFormatFlags textFormatFlags = TextFormatFlags.Default;
                textFormatFlags |= TextFormatFlags.NoPadding;
                if (!AutoSize)
                {
                    textFormatFlags |= TextFormatFlags.EndEllipsis;
                    textFormatFlags |= TextFormatFlags.Bottom;
                }
                else
                    textFormatFlags |= TextFormatFlags.VerticalCenter;

                return textFormatFlags;
            }
        }

        protected TextFormatFlags TextFormatFlagsDescription
        {
            get
            {
                TextFormatFlags textFormatFlags = TextFormatFlags.Default;
                textFormatFlags |= TextFormatFlags.NoPadding;
                if (!AutoSize)
                {
                    textFormatFlags |= TextFormatFlags.EndEllipsis;
                    textFormatFlags = textFormatFlags | TextFormatFlags.Top;
                }

                return textFormatFlags;
            }
        }

        /// <summary>
        /// Showing copies colours and text, adds the box only once and selects all its text for
        /// replacement; hiding removes it.
        /// </summary>
        void ShowTextBox(bool value)
        {
            if (value)
            {
                editTextCtrl.ForeColor = this.ForeColor;
                editTextCtrl.BackColor = this.BackColor;
                editTextCtrl.Text = Text;

                if (!this.Controls.Contains(editTextCtrl))
                    this.Controls.Add(editTextCtrl);
                editTextCtrl.SelectAll();
                editTextCtrl.Focus();
            }
            else
                this.Controls.Remove(editTextCtrl);
        }

        /// <summary>
        /// The text is trimmed and reduced to allowed character runs joined by underscores. A lone
        /// digit or text the validator refuses leaves editing open. The data source is renamed, and
        /// a save raised, only when the name differs. While Manual is set the checks are skipped
        /// and editing closes.
        /// </summary>
        private void TextEditChanged()
        {
            if (!EditLabel) return;
            if (!Manual())
            {
                string last = ControlsTools.RegexText(editTextCtrl.Text.Trim());
                if (!ControlsTools.RegexTextOneNumber(last)) 
                    return;

                if (OnCheckValid(last))
                {
                    Label = last;
                    if (DataSource != null)
                        if (DataSource.Name != Label)
                        {
                            DataSource.Name = Label;
                            RaiseEventSave();
                        }
                }
                else
                    return;
            }

            EditLabel = false;
        }

        private void RaiseEventSave()
        {
            DataSourceChange.DataSourceManager.RaiseEventAsync(this, Base.UserControlBase.ContextSave);
        }
    }
}
