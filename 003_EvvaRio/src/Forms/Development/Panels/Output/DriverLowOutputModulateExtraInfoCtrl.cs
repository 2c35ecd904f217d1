/*
 * Edits the frequency, EqualX, EqualY and angle values of a DriverLow_Output_Modulate.ExtraInfo
 * element through four input boxes laid out beside their labels. Assigning Element copies the
 * element's values into the boxes while a guard flag is set. Leaving a box writes its value back
 * into the element and raises ValueChanged. Assigning TypePilot only shows or hides rows and never
 * touches the values.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Language.Data;
using Priletix.Controls;
using EvvaRio.CustomControls;
using EvvaRio.Properties;
using MetroFramework.Controls;
using ObvaRo.Data.Project;

#endregion

namespace EvvaRio.Forms.Development.Panels.Output
{
    public class DriverLowOutputModulateExtraInfoCtrl : UserControlRefreshable
    {
        /// <summary>
        /// Backing delegate for ValueChanged; it is null while nothing is subscribed.
        /// </summary>
        private EventHandler m_valueChanged;
        private DBLayoutPanel tlp;
        private MetroLabel lbFrequency;
        private MetroLabel lbEqualX;
        private ControlValue nbEqualY;
        private ControlValue nbFrequency;
        private ControlValue nbEqualX;
        private ControlValue nbAngleInnection;
        private MetroLabel lbAngleInnection;
        private IContainer components;
        private MetroLabel lbEqualY;

        public event EventHandler ValueChanged
        {
            // Combines the handler and swaps it in with CompareExchange, retrying whenever another
            // thread replaced the delegate between the read and the swap, so concurrent
            // subscriptions are not lost.
            add
            {
                EventHandler _old;
                EventHandler _old2;
                EventHandler _new;
                _old = m_valueChanged;
                do
                {
                    _old2 = _old;
                    _new = ((EventHandler)(Delegate.Combine(_old2, value)));
                    _old = System.Threading.Interlocked.CompareExchange(ref m_valueChanged, _new, _old2);
                }
                while ((object)_old != (object)_old2);
            }
            // Same retry loop as add, but with Delegate.Remove; removing a handler that was never
            // added leaves the list as it was.
            remove
            {
                EventHandler _old;
                EventHandler _old2;
                EventHandler _new;
                _old = m_valueChanged;
                do
                {
                    _old2 = _old;
                    _new = ((EventHandler)(Delegate.Remove(_old2, value)));
                    _old = System.Threading.Interlocked.CompareExchange(ref m_valueChanged, _new, _old2);
                }
                while ((object)_old != (object)_old2);
            }
        }

        /// <summary>
        /// Raises with this as sender and null as the event args, so handlers must not rely on e.
        /// </summary>
        public void OnValueChanged()
        {
            if (m_valueChanged == null)
            {
                return;
            }
            m_valueChanged(this, null);
        }

        /// <summary>
        /// Only the four labels are listed; the input boxes carry no text of their own.
        /// </summary>
        protected override LanguageElement[] GetLanguageElements()
        {
            return new LanguageElement[]
                            {
                   lbFrequency, lbEqualX,lbEqualY, lbAngleInnection
                            };
        }

        public DriverLowOutputModulateExtraInfoCtrl()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlp = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.lbFrequency = new MetroFramework.Controls.MetroLabel();
            this.lbEqualX = new MetroFramework.Controls.MetroLabel();
            this.nbEqualY = new EvvaRio.CustomControls.ControlValue();
            this.nbFrequency = new EvvaRio.CustomControls.ControlValue();
            this.nbEqualX = new EvvaRio.CustomControls.ControlValue();
            this.nbAngleInnection = new EvvaRio.CustomControls.ControlValue();
            this.lbAngleInnection = new MetroFramework.Controls.MetroLabel();
            this.lbEqualY = new MetroFramework.Controls.MetroLabel();
            this.tlp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbEqualY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbFrequency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbEqualX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbAngleInnection)).BeginInit();
            this.SuspendLayout();
            // 
            // tlp
            // 
            this.tlp.AutoSize = true;
            this.tlp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlp.ColumnCount = 2;
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp.Controls.Add(this.lbFrequency, 0, 0);
            this.tlp.Controls.Add(this.lbEqualX, 0, 1);
            this.tlp.Controls.Add(this.nbEqualY, 1, 2);
            this.tlp.Controls.Add(this.nbFrequency, 1, 0);
            this.tlp.Controls.Add(this.nbEqualX, 1, 1);
            this.tlp.Controls.Add(this.nbAngleInnection, 1, 3);
            this.tlp.Controls.Add(this.lbAngleInnection, 0, 3);
            this.tlp.Controls.Add(this.lbEqualY, 0, 2);
            this.tlp.Location = new System.Drawing.Point(0, 0);
            this.tlp.Margin = new System.Windows.Forms.Padding(0);
            this.tlp.Name = "tlp";
            this.tlp.RowCount = 4;
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlp.Size = new System.Drawing.Size(173, 128);
            this.tlp.TabIndex = 2;
            // 
            // lbFrequency
            // 
            this.lbFrequency.AutoSize = true;
            this.lbFrequency.Location = new System.Drawing.Point(3, 3);
            this.lbFrequency.Margin = new System.Windows.Forms.Padding(3);
            this.lbFrequency.Name = "lbFrequency";
            this.lbFrequency.Size = new System.Drawing.Size(69, 19);
            this.lbFrequency.TabIndex = 10;
            this.lbFrequency.Text = "Frequency";
            this.lbFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbEqualX
            // 
            this.lbEqualX.AutoSize = true;
            this.lbEqualX.Location = new System.Drawing.Point(3, 32);
            this.lbEqualX.Name = "lbEqualX";
            this.lbEqualX.Size = new System.Drawing.Size(49, 19);
            this.lbEqualX.TabIndex = 11;
            this.lbEqualX.Text = "EqualX";
            this.lbEqualX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nbEqualY
            // 
            this.nbEqualY.AutoSize = true;
            this.nbEqualY.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbEqualY.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbEqualY.Location = new System.Drawing.Point(108, 67);
            this.nbEqualY.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbEqualY.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbEqualY.Name = "nbEqualY";
            this.nbEqualY.Size = new System.Drawing.Size(62, 26);
            this.nbEqualY.TabIndex = 14;
            this.nbEqualY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbEqualY.Unit = "";
            this.nbEqualY.UseSelectable = true;
            this.nbEqualY.ValueLeave += new System.EventHandler(this.nbEqualY_ValueLeave);
            // 
            // nbFrequency
            // 
            this.nbFrequency.AutoSize = true;
            this.nbFrequency.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbFrequency.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbFrequency.Location = new System.Drawing.Point(108, 3);
            this.nbFrequency.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbFrequency.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbFrequency.Name = "nbFrequency";
            this.nbFrequency.Size = new System.Drawing.Size(62, 26);
            this.nbFrequency.TabIndex = 14;
            this.nbFrequency.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbFrequency.Unit = "";
            this.nbFrequency.UseSelectable = true;
            this.nbFrequency.ValueLeave += new System.EventHandler(this.nbFrequency_ValueLeave);
            // 
            // nbEqualX
            // 
            this.nbEqualX.AutoSize = true;
            this.nbEqualX.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbEqualX.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbEqualX.Location = new System.Drawing.Point(108, 35);
            this.nbEqualX.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbEqualX.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbEqualX.Name = "nbEqualX";
            this.nbEqualX.Size = new System.Drawing.Size(62, 26);
            this.nbEqualX.TabIndex = 14;
            this.nbEqualX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbEqualX.Unit = "";
            this.nbEqualX.UseSelectable = true;
            this.nbEqualX.ValueLeave += new System.EventHandler(this.nbEqualX_ValueLeave);
            // 
            // nbAngleInnection
            // 
            this.nbAngleInnection.AutoSize = true;
            this.nbAngleInnection.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbAngleInnection.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbAngleInnection.Location = new System.Drawing.Point(108, 99);
            this.nbAngleInnection.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbAngleInnection.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbAngleInnection.Name = "nbAngleInnection";
            this.nbAngleInnection.Size = new System.Drawing.Size(62, 26);
            this.nbAngleInnection.TabIndex = 14;
            this.nbAngleInnection.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbAngleInnection.Unit = "";
            this.nbAngleInnection.UseSelectable = true;
            this.nbAngleInnection.ValueLeave += new System.EventHandler(this.nbAngleInnection_ValueLeave);
            // 
            // lbAngleInnection
            // 
            this.lbAngleInnection.AutoSize = true;
            this.lbAngleInnection.Location = new System.Drawing.Point(3, 96);
            this.lbAngleInnection.Name = "lbAngleInnection";
            this.lbAngleInnection.Size = new System.Drawing.Size(99, 19);
            this.lbAngleInnection.TabIndex = 13;
            this.lbAngleInnection.Text = "Angle Innection";
            this.lbAngleInnection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbEqualY
            // 
            this.lbEqualY.AutoSize = true;
            this.lbEqualY.Location = new System.Drawing.Point(3, 64);
            this.lbEqualY.Name = "lbEqualY";
            this.lbEqualY.Size = new System.Drawing.Size(49, 19);
            this.lbEqualY.TabIndex = 11;
            this.lbEqualY.Text = "EqualY";
            this.lbEqualY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DriverLowOutputModulateExtraInfoCtrl
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tlp);
            this.Name = "DriverLowOutputModulateExtraInfoCtrl";
            this.Size = new System.Drawing.Size(173, 128);
            this.tlp.ResumeLayout(false);
            this.tlp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbEqualY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbFrequency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbEqualX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbAngleInnection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// True only while OnDetailUpdate fills the boxes, so the ValueLeave handlers ignore values
        /// set by code and do not write them back or raise ValueChanged.
        /// </summary>
        private bool m_manual;
        private DriverLow_Output_Modulate.ExtraInfo m_element;

        /// <summary>
        /// Setting null keeps whatever the boxes last showed, because OnDetailUpdate returns at
        /// once.
        /// </summary>
        public DriverLow_Output_Modulate.ExtraInfo Element
        {
            get { return m_element; }
            set
            {
                this.m_element = value;
                OnDetailUpdate();
            }
        }

        private ObvaRo.Enum.eTypePilot m_typePilot;
        /// <summary>
        /// Reapplies row visibility on every set.
        /// </summary>
        public ObvaRo.Enum.eTypePilot TypePilot
        {
            get { return m_typePilot; }
            set
            {
                this.m_typePilot = value;
                UpdateControls();
            }
        }

        /// <summary>
        /// Frequency is shown only for Control_Wave. EqualX, EqualY and the angle are shown only for
        /// Forward_Phase and Reverse_Phase. Any other drive type hides every row.
        /// </summary>
        private void UpdateControls()
        {
            lbFrequency.Visible = nbFrequency.Visible =  TypePilot == ObvaRo.Enum.eTypePilot.Control_Wave;
            lbEqualX.Visible = nbEqualX.Visible  = TypePilot == ObvaRo.Enum.eTypePilot.Forward_Phase || TypePilot == ObvaRo.Enum.eTypePilot.Reverse_Phase;
            lbEqualY.Visible = nbEqualY.Visible =  TypePilot == ObvaRo.Enum.eTypePilot.Forward_Phase || TypePilot == ObvaRo.Enum.eTypePilot.Reverse_Phase;
            lbAngleInnection.Visible = nbAngleInnection.Visible  = TypePilot == ObvaRo.Enum.eTypePilot.Forward_Phase || TypePilot == ObvaRo.Enum.eTypePilot.Reverse_Phase;
        }


        /// <summary>
        /// Raises the frequency box's upper limit to 0x3FFF (16383) before a value is written; the
        /// designer leaves every Maximum at zero.
        /// </summary>
        private void InitializeControls()
        {
            nbFrequency.Maximum = 0x3FFF;
        }

        private void OnDetailUpdate()
        {
            if (Element == null)
            {
                return;
            }

            // Set before any Value assignment so that a ValueLeave fired meanwhile returns early.
            m_manual = true;

            InitializeControls();

            nbFrequency.Value = Element.Frequency;
            nbEqualX.Value = Element.EqualX;
            nbEqualY.Value = Element.EqualY;
            // The angle box is bound to IgnitionAdvanceAngle.
            nbAngleInnection.Value = Element.IgnitionAdvanceAngle;

            m_manual = false;
        }

        /// <summary>
        /// Reads the box as a 16-bit unsigned value; the event fires only after the element has
        /// been updated.
        /// </summary>
        private void nbFrequency_ValueLeave(object sender, EventArgs e)
        {
            if (m_manual || m_element == null)
            {
                return;
            }

            Element.Frequency = nbFrequency.ValueUInt16;

            OnValueChanged();
        }

        /// <summary>
        /// EqualX is stored as a byte.
        /// </summary>
        private void nbEqualX_ValueLeave(object sender, EventArgs e)
        {
            if (m_manual || m_element == null)
            {
                return;
            }

            Element.EqualX = nbEqualX.ValueByte;

            OnValueChanged();
        }

        /// <summary>
        /// EqualY is stored as a byte, like EqualX.
        /// </summary>
        private void nbEqualY_ValueLeave(object sender, EventArgs e)
        {
            if (m_manual || m_element == null)
            {
                return;
            }

            Element.EqualY = nbEqualY.ValueByte;

            OnValueChanged();
        }

        private void nbAngleInnection_ValueLeave(object sender, EventArgs e)
        {
            if (m_manual || m_element == null)
            {
                return;
            }

            // The angle is stored as a byte.
            Element.IgnitionAdvanceAngle = nbAngleInnection.ValueByte;

            OnValueChanged();
        }
    }
}
