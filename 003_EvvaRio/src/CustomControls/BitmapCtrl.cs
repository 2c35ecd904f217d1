/*
 * Shows up to sixteen check boxes, one per bit of a 16-bit value, each with a number label above
 * it. NBit hides and clears the boxes past the chosen width, and LabelStart renumbers the labels.
 * GetBitmap and SetBitmap convert between the boxes and a ushort through the ByteArray bit
 * helpers, with an option to reverse the bit order. With BitExclusive set, the boxes act like
 * radio buttons, and GetIndexBit and SetIndexBit read and set the one checked position. The
 * m_manual flag mutes the check handler while the control changes boxes itself, so only user
 * clicks raise ValueChanged.
 */
using ObvaRo.Tools;
using MetroFramework;
using MetroFramework.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvvaRio.CustomControls
{
    public class BitmapCtrl : MetroUserControl
    {
        /// <summary>
        /// Set while the control changes Checked values itself; bit_CheckedChanged returns at once
        /// while it is true.
        /// </summary>
        bool m_manual;
        bool m_invertBit;
        bool m_bitExclusive;
        byte m_labelStart;
        /// <summary>
        /// Defaults to 8, so the constructor's UpdateControls shows only b0 to b7 at first.
        /// </summary>
        byte m_nBit = 8;

        IContainer components;
        DBLayoutPanel tlp;
        MetroCheckBox b7;
        MetroCheckBox b6;
        MetroCheckBox b5;
        MetroCheckBox b4;
        MetroCheckBox b3;
        MetroCheckBox b2;
        MetroCheckBox b1;
        MetroCheckBox b0;
        MetroLabel l1;
        MetroLabel l2;
        MetroLabel l3;
        MetroLabel l4;
        MetroLabel l5;
        MetroLabel l6;
        MetroLabel l7;
        MetroLabel l0;
        MetroCheckBox b8;
        MetroCheckBox b9;
        MetroCheckBox b10;
        MetroCheckBox b11;
        MetroCheckBox b12;
        MetroCheckBox b13;
        MetroCheckBox b14;
        MetroCheckBox b15;
        MetroLabel l8;
        MetroLabel l9;
        MetroLabel l10;
        MetroLabel l11;
        MetroLabel l12;
        MetroLabel l13;
        MetroLabel l14;
        MetroLabel l15;

        public event EventHandler ValueChanged;

        public void OnValueChanged()
        {
            if (ValueChanged == null) return;
            ValueChanged(this, null);
        }

        public BitmapCtrl()
        {
            InitializeComponent();
            UpdateControls();
            AutoSize = true;
        }

        /// <summary>
        /// Builds a fresh list on each access; index i is label li, matching the check box at the
        /// same index.
        /// </summary>
        List<Control> ArrayControlLabel
        {
            get
            {
                return new List<Control>()
                {
                    l0, l1, l2, l3, l4, l5, l6, l7, l8, l9, l10, l11, l12, l13, l14, l15
                };
            }
        }

        /// <summary>
        /// Index i is box bi; GetIndexBit and SetIndexBit depend on this order through IndexOf.
        /// </summary>
        List<MetroCheckBox> ArrayControl
        {
            get
            {
                return new List<MetroCheckBox>()
                {
                    b0,b1,b2,b3,b4,b5,b6,b7,b8,b9,b10,b11,b12,b13,b14,b15
                };
            }
        }

        public bool InvertBit { get { return m_invertBit; } set { m_invertBit = value; } }

        public bool BitExclusive { get { return m_bitExclusive; } set { m_bitExclusive = value; } }

        public byte NBit
        {
            get { return m_nBit; }
            set { m_nBit = value; UpdateControls(); }
        }

        /// <summary>
        /// Labels read LabelStart, LabelStart+1 and so on, for example LabelStart 8 gives l0 "8"
        /// through l15 "23"; hidden labels are renumbered too.
        /// </summary>
        public byte LabelStart { get { return m_labelStart; } set { m_labelStart = value; UpdateLabel(); } }

        void UpdateLabel()
        {
            int id = LabelStart;
            foreach (Control control in ArrayControlLabel)
                control.Text = (id++).ToString();
        }

        void UpdateControls()
        {
            m_manual = true;
            for (int i = 0; i < ArrayControl.Count; i++)
            {
                ArrayControl[i].Visible = i < NBit;
                ArrayControlLabel[i].Visible = i < NBit;
                // Clearing hidden boxes keeps their bits zero when the inverted GetBitmap reads
                // all sixteen boxes.
                if (i >= NBit)
                    ArrayControl[i].Checked = false;
            }
            m_manual = false;
        }

        void bit_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            // Every box but the sender is cleared. If the user unchecked the only checked box, b0
            // is checked again, so one box always stays set.
            if (BitExclusive)
            {
                bool anyIsChecked = false;
                m_manual = true;
                foreach (MetroCheckBox control in ArrayControl)
                {
                    if (control != sender)
                        control.Checked = false;
                    if (control.Checked)
                        anyIsChecked = true;
                }
                if (!anyIsChecked)
                    b0.Checked = true;
                m_manual = false;
            }
            OnValueChanged();
        }

        public ushort GetBitmap()
        {
            ushort val = 0;
            // Inverted order maps box i to bit 15-i across all sixteen boxes, ignoring NBit; for
            // example, only b0 checked sets bit 15.
            if (InvertBit)
            {
                for (int i = 0; i < ArrayControl.Count; i++)
                    ByteArray.SetBit(ref val, ArrayControl.Count - i - 1, ArrayControl[i].Checked);
            }
            else
            {
                // Box i maps to bit i, and only the first NBit boxes are read, so higher bits stay
                // zero.
                for (int i = 0; i < NBit; i++)
                    ByteArray.SetBit(ref val, i, ArrayControl[i].Checked);
            }
            return val;
        }

        public void SetBitmap(ushort value)
        {
            // The muted handler means no ValueChanged and no exclusive rule here, so several bits
            // can end up checked.
            m_manual = true;
            if (InvertBit)
            {
                for (int i = 0; i < ArrayControl.Count; i++)
                    ArrayControl[i].Checked = ByteArray.GetBit(value, ArrayControl.Count - i - 1);
            }
            else
            {
                // Bits at or above NBit are ignored and leave their boxes as they are.
                for (int i = 0; i < NBit; i++)
                    ArrayControl[i].Checked = ByteArray.GetBit(value, i);
            }
            m_manual = false;
        }

        /// <summary>
        /// Returns the lowest checked index, or -1 when nothing is checked.
        /// </summary>
        public int GetIndexBit()
        {
            foreach(MetroCheckBox control in ArrayControl)
            {
                if (control.Checked)
                    return ArrayControl.IndexOf(control);
            }
            return -1;
        }

        public void SetIndexBit(int index)
        {
            // An index outside 0 to 15 unchecks every box; for example, -1 clears all of them.
            m_manual = true;
            foreach (MetroCheckBox control in ArrayControl)
            {
                control.Checked = ArrayControl.IndexOf(control) == index;
            }
            m_manual = false;
        }

        /// <summary>
        /// Disables only the box and label at index and re-enables all others; an out-of-range
        /// index enables everything.
        /// </summary>
        public void SetDisable(int index)
        {
            for (int i = 0; i < ArrayControl.Count; i++)
            {
                ArrayControl[i].Enabled = i != index;
                ArrayControlLabel[i].Enabled = i != index;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Columns are mirrored, with b15 in column 0 and b0 in column 15, so bit 0 sits on the
        /// right under its label in row 0; every box is wired to bit_CheckedChanged.
        /// </summary>
        void InitializeComponent()
        {
            this.tlp = new DBLayoutPanel();
            this.l1 = new MetroLabel();
            this.l2 = new MetroLabel();
            this.l3 = new MetroLabel();
            this.l4 = new MetroLabel();
            this.l5 = new MetroLabel();
            this.l6 = new MetroLabel();
            this.l7 = new MetroLabel();
            this.b7 = new MetroCheckBox();
            this.b6 = new MetroCheckBox();
            this.b5 = new MetroCheckBox();
            this.b4 = new MetroCheckBox();
            this.b3 = new MetroCheckBox();
            this.b2 = new MetroCheckBox();
            this.b1 = new MetroCheckBox();
            this.b0 = new MetroCheckBox();
            this.l0 = new MetroLabel();
            this.b8 = new MetroCheckBox();
            this.b9 = new MetroCheckBox();
            this.b10 = new MetroCheckBox();
            this.b11 = new MetroCheckBox();
            this.b12 = new MetroCheckBox();
            this.b13 = new MetroCheckBox();
            this.b14 = new MetroCheckBox();
            this.b15 = new MetroCheckBox();
            this.l8 = new MetroLabel();
            this.l9 = new MetroLabel();
            this.l10 = new MetroLabel();
            this.l11 = new MetroLabel();
            this.l12 = new MetroLabel();
            this.l13 = new MetroLabel();
            this.l14 = new MetroLabel();
            this.l15 = new MetroLabel();
            this.tlp.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp
            // 
            this.tlp.AutoSize = true;
            this.tlp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlp.ColumnCount = 16;
            this.tlp.ColumnStyles.Add(new ColumnStyle());
            this.tlp.ColumnStyles.Add(new ColumnStyle());
            this.tlp.ColumnStyles.Add(new ColumnStyle());
            this.tlp.ColumnStyles.Add(new ColumnStyle());
            this.tlp.ColumnStyles.Add(new ColumnStyle());
            this.tlp.ColumnStyles.Add(new ColumnStyle());
            this.tlp.ColumnStyles.Add(new ColumnStyle());
            this.tlp.ColumnStyles.Add(new ColumnStyle());
            this.tlp.ColumnStyles.Add(new ColumnStyle());
            this.tlp.ColumnStyles.Add(new ColumnStyle());
            this.tlp.ColumnStyles.Add(new ColumnStyle());
            this.tlp.ColumnStyles.Add(new ColumnStyle());
            this.tlp.ColumnStyles.Add(new ColumnStyle());
            this.tlp.ColumnStyles.Add(new ColumnStyle());
            this.tlp.ColumnStyles.Add(new ColumnStyle());
            this.tlp.ColumnStyles.Add(new ColumnStyle());
            this.tlp.Controls.Add(this.l1, 14, 0);
            this.tlp.Controls.Add(this.l2, 13, 0);
            this.tlp.Controls.Add(this.l3, 12, 0);
            this.tlp.Controls.Add(this.l4, 11, 0);
            this.tlp.Controls.Add(this.l5, 10, 0);
            this.tlp.Controls.Add(this.l6, 9, 0);
            this.tlp.Controls.Add(this.l7, 8, 0);
            this.tlp.Controls.Add(this.b7, 8, 1);
            this.tlp.Controls.Add(this.b6, 9, 1);
            this.tlp.Controls.Add(this.b5, 10, 1);
            this.tlp.Controls.Add(this.b4, 11, 1);
            this.tlp.Controls.Add(this.b3, 12, 1);
            this.tlp.Controls.Add(this.b2, 13, 1);
            this.tlp.Controls.Add(this.b1, 14, 1);
            this.tlp.Controls.Add(this.b0, 15, 1);
            this.tlp.Controls.Add(this.l0, 15, 0);
            this.tlp.Controls.Add(this.b8, 7, 1);
            this.tlp.Controls.Add(this.b9, 6, 1);
            this.tlp.Controls.Add(this.b10, 5, 1);
            this.tlp.Controls.Add(this.b11, 4, 1);
            this.tlp.Controls.Add(this.b12, 3, 1);
            this.tlp.Controls.Add(this.b13, 2, 1);
            this.tlp.Controls.Add(this.b14, 1, 1);
            this.tlp.Controls.Add(this.b15, 0, 1);
            this.tlp.Controls.Add(this.l8, 7, 0);
            this.tlp.Controls.Add(this.l9, 6, 0);
            this.tlp.Controls.Add(this.l10, 5, 0);
            this.tlp.Controls.Add(this.l11, 4, 0);
            this.tlp.Controls.Add(this.l12, 3, 0);
            this.tlp.Controls.Add(this.l13, 2, 0);
            this.tlp.Controls.Add(this.l14, 1, 0);
            this.tlp.Controls.Add(this.l15, 0, 0);
            this.tlp.Location = new Point(0, 0);
            this.tlp.Margin = new Padding(0);
            this.tlp.Name = "tlp";
            this.tlp.RowCount = 2;
            this.tlp.RowStyles.Add(new RowStyle());
            this.tlp.RowStyles.Add(new RowStyle());
            this.tlp.Size = new Size(256, 29);
            this.tlp.TabIndex = 0;
            // 
            // l1
            // 
            this.l1.AutoSize = true;
            this.l1.Dock = DockStyle.Top;
            this.l1.FontSize = MetroLabelSize.Custom;
            this.l1.FontSizeCustom = 10F;
            this.l1.Location = new Point(224, 0);
            this.l1.Margin = new Padding(0);
            this.l1.Name = "l1";
            this.l1.Size = new Size(16, 12);
            this.l1.TabIndex = 8;
            this.l1.Text = "1";
            this.l1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // l2
            // 
            this.l2.AutoSize = true;
            this.l2.Dock = DockStyle.Top;
            this.l2.FontSize = MetroLabelSize.Custom;
            this.l2.FontSizeCustom = 10F;
            this.l2.Location = new Point(208, 0);
            this.l2.Margin = new Padding(0);
            this.l2.Name = "l2";
            this.l2.Size = new Size(16, 12);
            this.l2.TabIndex = 7;
            this.l2.Text = "2";
            this.l2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // l3
            // 
            this.l3.AutoSize = true;
            this.l3.Dock = DockStyle.Top;
            this.l3.FontSize = MetroLabelSize.Custom;
            this.l3.FontSizeCustom = 10F;
            this.l3.Location = new Point(192, 0);
            this.l3.Margin = new Padding(0);
            this.l3.Name = "l3";
            this.l3.Size = new Size(16, 12);
            this.l3.TabIndex = 6;
            this.l3.Text = "3";
            this.l3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // l4
            // 
            this.l4.AutoSize = true;
            this.l4.Dock = DockStyle.Top;
            this.l4.FontSize = MetroLabelSize.Custom;
            this.l4.FontSizeCustom = 10F;
            this.l4.Location = new Point(176, 0);
            this.l4.Margin = new Padding(0);
            this.l4.Name = "l4";
            this.l4.Size = new Size(16, 12);
            this.l4.TabIndex = 5;
            this.l4.Text = "4";
            this.l4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // l5
            // 
            this.l5.AutoSize = true;
            this.l5.Dock = DockStyle.Top;
            this.l5.FontSize = MetroLabelSize.Custom;
            this.l5.FontSizeCustom = 10F;
            this.l5.Location = new Point(160, 0);
            this.l5.Margin = new Padding(0);
            this.l5.Name = "l5";
            this.l5.Size = new Size(16, 12);
            this.l5.TabIndex = 4;
            this.l5.Text = "5";
            this.l5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // l6
            // 
            this.l6.AutoSize = true;
            this.l6.Dock = DockStyle.Top;
            this.l6.FontSize = MetroLabelSize.Custom;
            this.l6.FontSizeCustom = 10F;
            this.l6.Location = new Point(144, 0);
            this.l6.Margin = new Padding(0);
            this.l6.Name = "l6";
            this.l6.Size = new Size(16, 12);
            this.l6.TabIndex = 3;
            this.l6.Text = "6";
            this.l6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // l7
            // 
            this.l7.AutoSize = true;
            this.l7.Dock = DockStyle.Top;
            this.l7.FontSize = MetroLabelSize.Custom;
            this.l7.FontSizeCustom = 10F;
            this.l7.Location = new Point(128, 0);
            this.l7.Margin = new Padding(0);
            this.l7.Name = "l7";
            this.l7.Size = new Size(16, 12);
            this.l7.TabIndex = 2;
            this.l7.Text = "7";
            this.l7.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // b7
            // 
            this.b7.Location = new Point(129, 13);
            this.b7.Margin = new Padding(1);
            this.b7.Name = "b7";
            this.b7.Size = new Size(14, 15);
            this.b7.TabIndex = 8;
            this.b7.UseSelectable = true;
            this.b7.CheckedChanged += new EventHandler(this.bit_CheckedChanged);
            // 
            // b6
            // 
            this.b6.Location = new Point(145, 13);
            this.b6.Margin = new Padding(1);
            this.b6.Name = "b6";
            this.b6.Size = new Size(14, 15);
            this.b6.TabIndex = 9;
            this.b6.UseSelectable = true;
            this.b6.CheckedChanged += new EventHandler(this.bit_CheckedChanged);
            // 
            // b5
            // 
            this.b5.Location = new Point(161, 13);
            this.b5.Margin = new Padding(1);
            this.b5.Name = "b5";
            this.b5.Size = new Size(14, 15);
            this.b5.TabIndex = 10;
            this.b5.UseSelectable = true;
            this.b5.CheckedChanged += new EventHandler(this.bit_CheckedChanged);
            // 
            // b4
            // 
            this.b4.Location = new Point(177, 13);
            this.b4.Margin = new Padding(1);
            this.b4.Name = "b4";
            this.b4.Size = new Size(14, 15);
            this.b4.TabIndex = 11;
            this.b4.UseSelectable = true;
            this.b4.CheckedChanged += new EventHandler(this.bit_CheckedChanged);
            // 
            // b3
            // 
            this.b3.Location = new Point(193, 13);
            this.b3.Margin = new Padding(1);
            this.b3.Name = "b3";
            this.b3.Size = new Size(14, 15);
            this.b3.TabIndex = 12;
            this.b3.UseSelectable = true;
            this.b3.CheckedChanged += new EventHandler(this.bit_CheckedChanged);
            // 
            // b2
            // 
            this.b2.Location = new Point(209, 13);
            this.b2.Margin = new Padding(1);
            this.b2.Name = "b2";
            this.b2.Size = new Size(14, 15);
            this.b2.TabIndex = 13;
            this.b2.UseSelectable = true;
            this.b2.CheckedChanged += new EventHandler(this.bit_CheckedChanged);
            // 
            // b1
            // 
            this.b1.Location = new Point(225, 13);
            this.b1.Margin = new Padding(1);
            this.b1.Name = "b1";
            this.b1.Size = new Size(14, 15);
            this.b1.TabIndex = 14;
            this.b1.UseSelectable = true;
            this.b1.CheckedChanged += new EventHandler(this.bit_CheckedChanged);
            // 
            // b0
            // 
            this.b0.Location = new Point(241, 13);
            this.b0.Margin = new Padding(1);
            this.b0.Name = "b0";
            this.b0.Size = new Size(14, 15);
            this.b0.TabIndex = 15;
            this.b0.UseSelectable = true;
            this.b0.CheckedChanged += new EventHandler(this.bit_CheckedChanged);
            // 
            // l0
            // 
            this.l0.AutoSize = true;
            this.l0.Dock = DockStyle.Top;
            this.l0.FontSize = MetroLabelSize.Custom;
            this.l0.FontSizeCustom = 10F;
            this.l0.Location = new Point(240, 0);
            this.l0.Margin = new Padding(0);
            this.l0.Name = "l0";
            this.l0.Size = new Size(16, 12);
            this.l0.TabIndex = 1;
            this.l0.Text = "0";
            this.l0.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // b8
            // 
            this.b8.Location = new Point(113, 13);
            this.b8.Margin = new Padding(1);
            this.b8.Name = "b8";
            this.b8.Size = new Size(14, 15);
            this.b8.TabIndex = 7;
            this.b8.UseSelectable = true;
            this.b8.CheckedChanged += new EventHandler(this.bit_CheckedChanged);
            // 
            // b9
            // 
            this.b9.Location = new Point(97, 13);
            this.b9.Margin = new Padding(1);
            this.b9.Name = "b9";
            this.b9.Size = new Size(14, 15);
            this.b9.TabIndex = 6;
            this.b9.UseSelectable = true;
            this.b9.CheckedChanged += new EventHandler(this.bit_CheckedChanged);
            // 
            // b10
            // 
            this.b10.Location = new Point(81, 13);
            this.b10.Margin = new Padding(1);
            this.b10.Name = "b10";
            this.b10.Size = new Size(14, 15);
            this.b10.TabIndex = 5;
            this.b10.UseSelectable = true;
            this.b10.CheckedChanged += new EventHandler(this.bit_CheckedChanged);
            // 
            // b11
            // 
            this.b11.Location = new Point(65, 13);
            this.b11.Margin = new Padding(1);
            this.b11.Name = "b11";
            this.b11.Size = new Size(14, 15);
            this.b11.TabIndex = 4;
            this.b11.UseSelectable = true;
            this.b11.CheckedChanged += new EventHandler(this.bit_CheckedChanged);
            // 
            // b12
            // 
            this.b12.Location = new Point(49, 13);
            this.b12.Margin = new Padding(1);
            this.b12.Name = "b12";
            this.b12.Size = new Size(14, 15);
            this.b12.TabIndex = 3;
            this.b12.UseSelectable = true;
            this.b12.CheckedChanged += new EventHandler(this.bit_CheckedChanged);
            // 
            // b13
            // 
            this.b13.Location = new Point(33, 13);
            this.b13.Margin = new Padding(1);
            this.b13.Name = "b13";
            this.b13.Size = new Size(14, 15);
            this.b13.TabIndex = 2;
            this.b13.UseSelectable = true;
            this.b13.CheckedChanged += new EventHandler(this.bit_CheckedChanged);
            // 
            // b14
            // 
            this.b14.Location = new Point(17, 13);
            this.b14.Margin = new Padding(1);
            this.b14.Name = "b14";
            this.b14.Size = new Size(14, 15);
            this.b14.TabIndex = 1;
            this.b14.UseSelectable = true;
            this.b14.CheckedChanged += new EventHandler(this.bit_CheckedChanged);
            // 
            // b15
            // 
            this.b15.Location = new Point(1, 13);
            this.b15.Margin = new Padding(1);
            this.b15.Name = "b15";
            this.b15.Size = new Size(14, 15);
            this.b15.TabIndex = 0;
            this.b15.UseSelectable = true;
            this.b15.CheckedChanged += new EventHandler(this.bit_CheckedChanged);
            // 
            // l8
            // 
            this.l8.AutoSize = true;
            this.l8.Dock = DockStyle.Top;
            this.l8.FontSize = MetroLabelSize.Custom;
            this.l8.FontSizeCustom = 10F;
            this.l8.Location = new Point(112, 0);
            this.l8.Margin = new Padding(0);
            this.l8.Name = "l8";
            this.l8.Size = new Size(16, 12);
            this.l8.TabIndex = 12;
            this.l8.Text = "8";
            this.l8.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // l9
            // 
            this.l9.AutoSize = true;
            this.l9.Dock = DockStyle.Top;
            this.l9.FontSize = MetroLabelSize.Custom;
            this.l9.FontSizeCustom = 10F;
            this.l9.Location = new Point(96, 0);
            this.l9.Margin = new Padding(0);
            this.l9.Name = "l9";
            this.l9.Size = new Size(16, 12);
            this.l9.TabIndex = 11;
            this.l9.Text = "9";
            this.l9.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // l10
            // 
            this.l10.AutoSize = true;
            this.l10.Dock = DockStyle.Top;
            this.l10.FontSize = MetroLabelSize.Custom;
            this.l10.FontSizeCustom = 10F;
            this.l10.Location = new Point(80, 0);
            this.l10.Margin = new Padding(0);
            this.l10.Name = "l10";
            this.l10.Size = new Size(16, 12);
            this.l10.TabIndex = 13;
            this.l10.Text = "10";
            this.l10.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // l11
            // 
            this.l11.AutoSize = true;
            this.l11.Dock = DockStyle.Top;
            this.l11.FontSize = MetroLabelSize.Custom;
            this.l11.FontSizeCustom = 10F;
            this.l11.Location = new Point(64, 0);
            this.l11.Margin = new Padding(0);
            this.l11.Name = "l11";
            this.l11.Size = new Size(16, 12);
            this.l11.TabIndex = 10;
            this.l11.Text = "11";
            this.l11.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // l12
            // 
            this.l12.AutoSize = true;
            this.l12.Dock = DockStyle.Top;
            this.l12.FontSize = MetroLabelSize.Custom;
            this.l12.FontSizeCustom = 10F;
            this.l12.Location = new Point(48, 0);
            this.l12.Margin = new Padding(0);
            this.l12.Name = "l12";
            this.l12.Size = new Size(16, 12);
            this.l12.TabIndex = 14;
            this.l12.Text = "12";
            this.l12.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // l13
            // 
            this.l13.AutoSize = true;
            this.l13.Dock = DockStyle.Top;
            this.l13.FontSize = MetroLabelSize.Custom;
            this.l13.FontSizeCustom = 10F;
            this.l13.Location = new Point(32, 0);
            this.l13.Margin = new Padding(0);
            this.l13.Name = "l13";
            this.l13.Size = new Size(16, 12);
            this.l13.TabIndex = 15;
            this.l13.Text = "13";
            this.l13.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // l14
            // 
            this.l14.AutoSize = true;
            this.l14.Dock = DockStyle.Top;
            this.l14.FontSize = MetroLabelSize.Custom;
            this.l14.FontSizeCustom = 10F;
            this.l14.Location = new Point(16, 0);
            this.l14.Margin = new Padding(0);
            this.l14.Name = "l14";
            this.l14.Size = new Size(16, 12);
            this.l14.TabIndex = 9;
            this.l14.Text = "14";
            this.l14.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // l15
            // 
            this.l15.AutoSize = true;
            this.l15.Dock = DockStyle.Top;
            this.l15.FontSize = MetroLabelSize.Custom;
            this.l15.FontSizeCustom = 10F;
            this.l15.Location = new Point(0, 0);
            this.l15.Margin = new Padding(0);
            this.l15.Name = "l15";
            this.l15.Size = new Size(16, 12);
            this.l15.TabIndex = 9;
            this.l15.Text = "15";
            this.l15.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // BitmapCtrl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tlp);
            this.Name = "BitmapCtrl";
            this.Size = new Size(256, 29);
            this.tlp.ResumeLayout(false);
            this.tlp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
