/*
 * Shows a themed message box on a Metro form. Callers fill the MessagProperties object created in
 * the constructor. They then call ArrangeApperance, which maps its button set and icon onto three
 * fixed buttons, a picture and a style colour, and SetDefaultButton, which focuses one of those
 * buttons. OnLoad applies the configured theme and plays a system sound picked by the icon. Each
 * enabled button holds its DialogResult in Tag, and clicking it copies that value into the form's
 * DialogResult, which ends a dialog shown with ShowDialog. ArrangeApperance must run before
 * SetDefaultButton, because enabling a button decides whether it can take focus.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using MetroFramework;
using MetroFramework.Controls;

using System.Media;

namespace EvvaRio.FormBase
{
    public class MessageControl : FormBaseMetro
    {
        /// <summary>
        /// Style applied by ArrangeApperance for the Hand icon.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MetroColorStyle _errorColor = MetroColorStyle.Red;

        /// <summary>
        /// Read from the configuration on every access, so a change to AppConfiguration.Style shows
        /// at the next ArrangeApperance; used for the Asterisk icon.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MetroColorStyle _defaultColor { get { return Global.Instance.AppConfiguration.Style; } }

        /// <summary>
        /// Style applied by ArrangeApperance for the Exclamation icon.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MetroColorStyle _warningColor = MetroColorStyle.Orange;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MetroColorStyle _success = MetroColorStyle.Green;

        /// <summary>
        /// Style applied by ArrangeApperance for the Question icon.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MetroColorStyle _question = MetroColorStyle.Blue;

        #region Properties

        /// <summary>
        /// Created once in the constructor with this form as owner, and read by OnLoad,
        /// ArrangeApperance and SetDefaultButton.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MessagProperties _properties;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DialogResult _result;

        #endregion

        private IContainer components;
        private DBLayoutPanel metroDBLayoutPanel1;
        private MetroButton metroButton1;
        private MetroButton metroButton2;
        private MetroButton metroButton3;
        private MetroFlowLayoutPanel flp;
        private MetroLabel lbMessage;
        private MetroLabel lbTitle;
        private PictureBox pbImage;

        #region MessageControl Overrides

        public MessagProperties Properties
        {
            get { return _properties; }
        }

        public DialogResult Result
        {
            get { return _result; }
        }

        /// <summary>
        /// InitializeComponent must come first, because the StylizeButton calls and Click
        /// subscriptions below need the buttons to exist. Click is hooked only here, so each button
        /// has exactly one click handler.
        /// </summary>
        public MessageControl()
        {

            InitializeComponent();


            this._properties = new MessagProperties(this);

            StylizeButton(this.metroButton1);
            StylizeButton(this.metroButton2);
            StylizeButton(this.metroButton3);
            
            this.metroButton1.Click += this.button_Click;
            this.metroButton2.Click += this.button_Click;
            this.metroButton3.Click += this.button_Click;
        }

        /// <summary>
        /// The sound comes from the icon. MessageBoxIcon.Error and Stop share Hand's value, and
        /// Warning shares Exclamation's, so those cases cover them. Asterisk, Information and None
        /// all fall to the default, so a message with no icon still plays the Asterisk sound.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.StyleManager.Theme = Global.Instance.AppConfiguration.Theme;

            switch (this._properties.Icon)
            {
                case MessageBoxIcon.Hand:
                    SystemSounds.Hand.Play();
                    break;

                case MessageBoxIcon.Exclamation:
                    SystemSounds.Exclamation.Play();
                    break;
                case MessageBoxIcon.Question:
                    SystemSounds.Beep.Play();
                    break;

                default:
                    SystemSounds.Asterisk.Play();
                    break;
            }
        }

        /// <summary>
        /// components owns the layout panel created with it in InitializeComponent, so disposing it
        /// here also releases that panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Miscelaneous

        /// <summary>
        /// Title goes to both the window text and the large label. The picture is made visible
        /// first, so a None icon from an earlier call does not leave it hidden.
        /// </summary>
        public void ArrangeApperance()
        {
            this.Text = this._properties.Title;
            this.lbTitle.Text = this._properties.Title;
            this.lbMessage.Text = this._properties.Message;
            this.pbImage.Visible = true;


            // Buttons fill from the first slot and unused slots are hidden; for example, OKCancel
            // shows buttons 1 and 2 and hides button 3. A Buttons value with no case here leaves
            // the three buttons as they were.
            switch (this._properties.Buttons)
            {
                case MessageBoxButtons.OK:

                    this.EnableButton(this.metroButton1);
                    this.metroButton1.Text = TEXT_OK;
                    this.metroButton1.Tag = DialogResult.OK;

                    this.EnableButton(this.metroButton2, false);
                    this.EnableButton(this.metroButton3, false);
                    break;

                case MessageBoxButtons.OKCancel:

                    this.EnableButton(this.metroButton1);
                    this.metroButton1.Text = TEXT_OK;
                    this.metroButton1.Tag = DialogResult.OK;

                    this.EnableButton(this.metroButton2);
                    this.metroButton2.Text = TEXT_CANCEL;
                    this.metroButton2.Tag = DialogResult.Cancel;

                    this.EnableButton(this.metroButton3, false);
                    break;

                case MessageBoxButtons.RetryCancel:

                    this.EnableButton(this.metroButton1);
                    this.metroButton1.Text = TEXT_RETRY;
                    this.metroButton1.Tag = DialogResult.Retry;

                    this.EnableButton(this.metroButton2);
                    this.metroButton2.Text = TEXT_CANCEL;
                    this.metroButton2.Tag = DialogResult.Cancel;

                    this.EnableButton(this.metroButton3, false);
                    break;

                case MessageBoxButtons.YesNo:

                    this.EnableButton(this.metroButton1);
                    this.metroButton1.Text = TEXT_YES;
                    this.metroButton1.Tag = DialogResult.Yes;

                    this.EnableButton(this.metroButton2);
                    this.metroButton2.Text = TEXT_NO;
                    this.metroButton2.Tag = DialogResult.No;

                    this.EnableButton(this.metroButton3, false);
                    break;

                case MessageBoxButtons.YesNoCancel:

                    this.EnableButton(this.metroButton1);
                    this.metroButton1.Text = TEXT_YES;
                    this.metroButton1.Tag = DialogResult.Yes;

                    this.EnableButton(this.metroButton2);
                    this.metroButton2.Text = TEXT_NO;
                    this.metroButton2.Tag = DialogResult.No;

                    this.EnableButton(this.metroButton3);
                    this.metroButton3.Text = TEXT_CANCEL;
                    this.metroButton3.Tag = DialogResult.Cancel;
                    break;

                case MessageBoxButtons.AbortRetryIgnore:

                    this.EnableButton(this.metroButton1);
                    this.metroButton1.Text = TEXT_ABORT;
                    this.metroButton1.Tag = DialogResult.Abort;

                    this.EnableButton(this.metroButton2);
                    this.metroButton2.Text = TEXT_RETRY;
                    this.metroButton2.Tag = DialogResult.Retry;

                    this.EnableButton(this.metroButton3);
                    this.metroButton3.Text = TEXT_IGNORE;
                    this.metroButton3.Tag = DialogResult.Ignore;
                    break;
            }

            // Only the Asterisk and default cases also set StyleColor; the other icons keep the
            // StyleColor already on the manager. With no matching icon, such as None, the picture
            // stays hidden.
            switch (this._properties.Icon)
            {
                case MessageBoxIcon.Hand:
                    this.StyleManager.Style = this._errorColor;
                    this.pbImage.Image = EvvaRio.Properties.Resources.Error;
                    break;

                case MessageBoxIcon.Exclamation:
                    this.StyleManager.Style = this._warningColor;
                    this.pbImage.Image = EvvaRio.Properties.Resources.Warning;
                    break;

                case MessageBoxIcon.Asterisk:
                    this.StyleManager.Style = this._defaultColor;
                    this.StyleManager.StyleColor = Global.Instance.AppConfiguration.StyleColor;
                    this.pbImage.Image = EvvaRio.Properties.Resources.Information;
                    break;

                case MessageBoxIcon.Question:
                    this.StyleManager.Style = this._question;
                    this.pbImage.Image = EvvaRio.Properties.Resources.Question;
                    break;

                default:
                    this.StyleManager.Style = Global.Instance.AppConfiguration.Style;
                    this.StyleManager.StyleColor = Global.Instance.AppConfiguration.StyleColor;
                    this.pbImage.Visible = false;
                    break;
            }

            // Forces a repaint so the new style colour shows at once.
            this.Invalidate();
        }

        private void EnableButton(MetroButton button)
        {
            this.EnableButton(button, true);
        }

        /// <summary>
        /// Visible follows Enabled, so a hidden button also drops out of the flow panel's layout.
        /// button_Click and SetDefaultButton test Enabled to skip hidden buttons.
        /// </summary>
        private void EnableButton(MetroButton button, bool enabled)
        {
            button.Enabled = enabled;
            button.Visible = enabled;
        }

        /// <summary>
        /// If the requested button is disabled, ActiveControl is left unchanged; for example,
        /// Button3 with an OK message keeps whatever focus the form already had.
        /// </summary>
        public void SetDefaultButton()
        {
            switch (this._properties.DefaultButton)
            {
                case MessageBoxDefaultButton.Button1:
                    if (this.metroButton1 != null && this.metroButton1.Enabled)
                    {
                        this.ActiveControl = this.metroButton1;
                    }
                    break;

                case MessageBoxDefaultButton.Button2:
                    if (this.metroButton2 != null && this.metroButton2.Enabled)
                    {
                        this.ActiveControl = this.metroButton2;
                    }
                    break;

                case MessageBoxDefaultButton.Button3:
                    if (this.metroButton3 != null && this.metroButton3.Enabled)
                    {
                        this.ActiveControl = this.metroButton3;
                    }
                    break;
            }
        }

        private void button_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void button_MouseEnter(object sender, EventArgs e)
        {
            StylizeButton((MetroButton)sender, true);
        }

        private void button_MouseLeave(object sender, EventArgs e)
        {
            StylizeButton((MetroButton)sender);
        }

        private void StylizeButton(MetroButton button)
        {
            StylizeButton(button, false);
        }

        /// <summary>
        /// Each handler is removed before it is added again. This keeps exactly one handler per
        /// event even though this method runs on every mouse enter and leave; removing a handler
        /// that is not attached does nothing.
        /// </summary>
        private void StylizeButton(MetroButton button, bool hovered)
        {
            button.Cursor = Cursors.Hand;

            button.MouseClick -= new MouseEventHandler(button_MouseClick);
            button.MouseClick += new MouseEventHandler(button_MouseClick);


            button.MouseEnter -= new EventHandler(button_MouseEnter);
            button.MouseEnter += new EventHandler(button_MouseEnter);

            button.MouseLeave -= new EventHandler(button_MouseLeave);
            button.MouseLeave += new EventHandler(button_MouseLeave);
        }

        /// <summary>
        /// Tag must hold a DialogResult, which ArrangeApperance assigns to every button it enables.
        /// The Enabled check ignores clicks on buttons hidden for the current button set.
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            MetroButton b = (MetroButton)sender;

            if (!b.Enabled)
            {
                return;
            }

            this.DialogResult = (DialogResult)b.Tag;
        }

        #endregion

        /// <summary>
        /// Each caption is looked up on every read, so ArrangeApperance uses the language that is
        /// current when it runs.
        /// </summary>
        public string TEXT_OK { get { return Global.Instance.GetStringLanguage(RendaLia.ID_Label.TEXT_OK); } }
        public string TEXT_YES { get { return Global.Instance.GetStringLanguage(RendaLia.ID_Label.TEXT_YES); } }
        public string TEXT_NO { get { return Global.Instance.GetStringLanguage(RendaLia.ID_Label.TEXT_NO); } }
        public string TEXT_CANCEL { get { return Global.Instance.GetStringLanguage(RendaLia.ID_Label.TEXT_CANCEL); } }
        public string TEXT_ABORT { get { return Global.Instance.GetStringLanguage(RendaLia.ID_Label.TEXT_ABORT); } }
        public string TEXT_RETRY { get { return Global.Instance.GetStringLanguage(RendaLia.ID_Label.TEXT_RETRY); } }
        public string TEXT_IGNORE { get { return Global.Instance.GetStringLanguage(RendaLia.ID_Label.TEXT_IGNORE); } }

        /// <summary>
        /// The layout panel has five rows: title in row 0, an 8 px gap, message in row 2, a 10 px
        /// gap, and the button panel in row 4. The picture sits in column 0 and spans rows 0 to 2.
        /// Both the panel and the form auto-size with GrowAndShrink, so the form fits the length of
        /// the message.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.metroDBLayoutPanel1 = new DBLayoutPanel(this.components);
            this.flp = new MetroFlowLayoutPanel();
            this.metroButton1 = new MetroButton();
            this.metroButton2 = new MetroButton();
            this.metroButton3 = new MetroButton();
            this.lbMessage = new MetroLabel();
            this.lbTitle = new MetroLabel();
            this.pbImage = new PictureBox();
            ((ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.metroDBLayoutPanel1.SuspendLayout();
            this.flp.SuspendLayout();
            ((ISupportInitialize)(this.pbImage)).BeginInit();
            this.SuspendLayout();

            this.metroDBLayoutPanel1.AutoSize = true;
            this.metroDBLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.metroDBLayoutPanel1.ColumnCount = 2;
            this.metroDBLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.metroDBLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.metroDBLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.metroDBLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.metroDBLayoutPanel1.Controls.Add(this.flp, 1, 4);
            this.metroDBLayoutPanel1.Controls.Add(this.lbMessage, 1, 2);
            this.metroDBLayoutPanel1.Controls.Add(this.lbTitle, 1, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.pbImage, 0, 0);
            this.metroDBLayoutPanel1.Location = new Point(10, 20);
            this.metroDBLayoutPanel1.Name = "metroDBLayoutPanel1";
            this.metroDBLayoutPanel1.RowCount = 5;
            this.metroDBLayoutPanel1.RowStyles.Add(new RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            this.metroDBLayoutPanel1.RowStyles.Add(new RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.metroDBLayoutPanel1.RowStyles.Add(new RowStyle());
            this.metroDBLayoutPanel1.Size = new Size(284, 91);
            this.metroDBLayoutPanel1.TabIndex = 0;

            this.flp.AutoSize = true;
            this.flp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flp.BackColor = Color.FromArgb(255, 255, 255);
            this.flp.Controls.Add(this.metroButton1);
            this.flp.Controls.Add(this.metroButton2);
            this.flp.Controls.Add(this.metroButton3);
            this.flp.Dock = DockStyle.Right;
            this.flp.FillControl = false;
            this.flp.FillControlSquare = false;
            this.flp.ForeColor = Color.FromArgb(0, 0, 0);
            this.flp.HideScrollBar = false;
            this.flp.Location = new Point(41, 62);
            this.flp.Margin = new Padding(0);
            this.flp.Name = "flp";
            this.flp.ResizeControl = true;
            this.flp.Size = new Size(243, 29);
            this.flp.TabIndex = 1;

            this.metroButton1.BackgroundImageInverted = true;
            this.metroButton1.BackgroundImageLayout = ImageLayout.Zoom;
            this.metroButton1.BackgroundImageShift = new Point(0, 0);
            this.metroButton1.BackgroundImageZoom = 100;
            this.metroButton1.Location = new Point(3, 3);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new Size(75, 23);
            this.metroButton1.TabIndex = 1;
            this.metroButton1.Text = "metroButton1";
            this.metroButton1.UseSelectable = true;

            this.metroButton2.BackgroundImageInverted = true;
            this.metroButton2.BackgroundImageLayout = ImageLayout.Zoom;
            this.metroButton2.BackgroundImageShift = new Point(0, 0);
            this.metroButton2.BackgroundImageZoom = 100;
            this.metroButton2.FontWeight = MetroButtonWeight.Regular;
            this.metroButton2.Location = new Point(84, 3);
            this.metroButton2.Name = "metroButton2";
            this.metroButton2.Size = new Size(75, 23);
            this.metroButton2.TabIndex = 1;
            this.metroButton2.Text = "metroButton1";
            this.metroButton2.UseSelectable = true;

            this.metroButton3.BackgroundImageInverted = true;
            this.metroButton3.BackgroundImageLayout = ImageLayout.Zoom;
            this.metroButton3.BackgroundImageShift = new Point(0, 0);
            this.metroButton3.BackgroundImageZoom = 100;
            this.metroButton3.FontWeight = MetroButtonWeight.Regular;
            this.metroButton3.Location = new Point(165, 3);
            this.metroButton3.Name = "metroButton3";
            this.metroButton3.Size = new Size(75, 23);
            this.metroButton3.TabIndex = 1;
            this.metroButton3.Text = "metroButton1";
            this.metroButton3.UseSelectable = true;

            this.lbMessage.AutoSize = true;
            this.lbMessage.Location = new Point(44, 33);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new Size(60, 19);
            this.lbMessage.TabIndex = 0;
            this.lbMessage.Text = "message";

            this.lbTitle.AutoSize = true;
            this.lbTitle.FontSize = MetroLabelSize.Tall;
            this.lbTitle.FontWeight = MetroLabelWeight.Regular;
            this.lbTitle.Location = new Point(44, 0);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new Size(82, 25);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "message";

            this.pbImage.Location = new Point(3, 3);
            this.pbImage.Name = "pbImage";
            this.metroDBLayoutPanel1.SetRowSpan(this.pbImage, 3);
            this.pbImage.Size = new Size(35, 35);
            this.pbImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbImage.TabIndex = 2;
            this.pbImage.TabStop = false;

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(297, 161);
            this.Controls.Add(this.metroDBLayoutPanel1);
            this.DisplayHeader = false;
            this.FontSize = MetroFormSize.Medium;
            this.FontSizeCustom = 18F;
            this.MaximizeBox = false;
            this.MenuStyle = true;
            this.MinimizeBox = false;
            this.Name = "MessageControl";
            this.Padding = new Padding(10, 20, 10, 10);
            this.Resizable = false;
            this.Text = "";
            ((ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.metroDBLayoutPanel1.ResumeLayout(false);
            this.metroDBLayoutPanel1.PerformLayout();
            this.flp.ResumeLayout(false);
            ((ISupportInitialize)(this.pbImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
