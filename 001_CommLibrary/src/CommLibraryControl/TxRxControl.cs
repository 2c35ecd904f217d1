/*
 * Compact status indicator: three picture boxes show the connection state and the transmit and
 * receive LEDs. The control registers its window handle through BaseComLib.AddHWnd and unregisters
 * it on destruction. WndProc maps WM_TX_OK, WM_RX_OK, WM_TX_KO and WM_RX_KO to coloured LED
 * flashes, and WM_CONNECTED and WM_DISCONNECTED to the connection icon. Each LED is driven by a
 * Blink helper, which shows a colour and uses its own timer to return to grey after a quiet
 * period.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Definition;

namespace CommLibraryControl
{
    public class TxRxControl : UserControl
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tlp;
        private System.Windows.Forms.PictureBox pbRx;
        private System.Windows.Forms.PictureBox pbConnection;
        private System.Windows.Forms.PictureBox pbTx;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TxRxControl));
            this.tlp = new System.Windows.Forms.TableLayoutPanel();
            this.pbConnection = new System.Windows.Forms.PictureBox();
            this.pbRx = new System.Windows.Forms.PictureBox();
            this.pbTx = new System.Windows.Forms.PictureBox();
            this.tlp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTx)).BeginInit();
            this.SuspendLayout();
            // 
            // tlp
            // 
            this.tlp.AutoSize = true;
            this.tlp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlp.BackColor = System.Drawing.Color.Transparent;
            this.tlp.ColumnCount = 3;
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp.Controls.Add(this.pbConnection, 0, 0);
            this.tlp.Controls.Add(this.pbRx, 2, 0);
            this.tlp.Controls.Add(this.pbTx, 1, 0);
            this.tlp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp.Location = new System.Drawing.Point(0, 0);
            this.tlp.Margin = new System.Windows.Forms.Padding(0);
            this.tlp.Name = "tlp";
            this.tlp.RowCount = 1;
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp.Size = new System.Drawing.Size(60, 20);
            this.tlp.TabIndex = 0;
            // 
            // pbConnection
            // 
            this.pbConnection.Location = new System.Drawing.Point(0, 0);
            this.pbConnection.Margin = new System.Windows.Forms.Padding(0);
            this.pbConnection.Name = "pbConnection";
            this.pbConnection.Size = new System.Drawing.Size(20, 20);
            this.pbConnection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbConnection.TabIndex = 2;
            this.pbConnection.TabStop = false;
            this.pbConnection.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pb_MouseClick);
            // 
            // pbRx
            // 
            this.pbRx.Location = new System.Drawing.Point(40, 0);
            this.pbRx.Margin = new System.Windows.Forms.Padding(0);
            this.pbRx.Name = "pbRx";
            this.pbRx.Size = new System.Drawing.Size(20, 20);
            this.pbRx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbRx.TabIndex = 1;
            this.pbRx.TabStop = false;
            this.pbRx.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pb_MouseClick);
            // 
            // pbTx
            // 
            this.pbTx.Location = new System.Drawing.Point(20, 0);
            this.pbTx.Margin = new System.Windows.Forms.Padding(0);
            this.pbTx.Name = "pbTx";
            this.pbTx.Size = new System.Drawing.Size(20, 20);
            this.pbTx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbTx.TabIndex = 0;
            this.pbTx.TabStop = false;
            this.pbTx.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pb_MouseClick);
            // 
            // TxRxControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tlp);
            this.Name = "TxRxControl";
            this.Size = new System.Drawing.Size(60, 20);
            this.tlp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTx)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Hiding the connection icon also makes WndProc ignore connect and disconnect messages, so
        /// the icon keeps its last image when shown again.
        /// </summary>
        public bool ViewImageConnection
        {
            get { return pbConnection.Visible; }
            set { pbConnection.Visible = value; }
        }

        private static Image[] m_imageStatus;
        private static Image[] ImageStatus
        {
            get
            {
                if (m_imageStatus == null)
                {
                    // Built once and shared by every control. The order must match eImage, since
                    // images are looked up by enum value; for example, (int)eImage.RED is 3.
                    m_imageStatus = new Image[]
                                { CommLibrary.Properties.Resources.Led_Gray,
                                  CommLibrary.Properties.Resources.Led_Green,
                                  CommLibrary.Properties.Resources.Led_Yellow,
                                  CommLibrary.Properties.Resources.Led_Red,
                                  CommLibrary.Properties.Resources.Connected_50,
                                  CommLibrary.Properties.Resources.Disconnected_50};
                }
                return m_imageStatus;
            }
        }

        /// <summary>
        /// One blinker per LED, each with its own timer.
        /// </summary>
        Blink m_TX, m_RX;

        private enum eImage { GREY, GREEN, YELLOW, RED, CONNECT, DISCONNECT }

        public TxRxControl()
        {
            InitializeComponent();

            // Blink sets each LED to grey when it is created.
            m_TX = new Blink(pbTx, ImageStatus);
            m_RX = new Blink(pbRx, ImageStatus);

            // Starts disconnected until a WM_CONNECTED message arrives.
            this.pbConnection.Image = CommLibrary.Properties.Resources.Disconnected_50;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            AddHWndToCommunication();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            RemoveHWndToCommunication();
            base.OnHandleDestroyed(e);
        }

        protected virtual void AddHWndToCommunication()
        {
            CommLibrary.BaseComLib.AddHWnd(Handle);
        }

        protected virtual void RemoveHWndToCommunication()
        {
            CommLibrary.BaseComLib.RemoveHWnd(Handle);
        }

        /// <summary>
        /// The getter reads only the TX timer, and the setter keeps both timers equal. This value
        /// is both the minimum lit time and the check period of each blink.
        /// </summary>
        public int TimeInterval
        {
            get { return m_TX.Timer.Interval; }
            set
            {
                m_TX.Timer.Interval = value;
                m_RX.Timer.Interval = value;
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            eMessageCode code = (eMessageCode)m.Msg;
            switch (code)
            {
                case eMessageCode.WM_TX_OK:
                    m_TX.On(eImage.GREEN);
                    break;
                case eMessageCode.WM_RX_OK:
                    m_RX.On(eImage.YELLOW);
                    break;
                case eMessageCode.WM_TX_KO:
                    m_TX.On(eImage.RED);
                    break;
                case eMessageCode.WM_RX_KO:
                    m_RX.On(eImage.RED);
                    break;
                case eMessageCode.WM_CONNECTED:
                    if (pbConnection.Visible) pbConnection.Image = ImageStatus[(int)eImage.CONNECT];
                    break;
                case eMessageCode.WM_DISCONNECTED:
                    if (pbConnection.Visible) pbConnection.Image = ImageStatus[(int)eImage.DISCONNECT];
                    break;
            }
        }

        private void pb_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private class Blink
        {
            /// <summary>
            /// Initial timer interval in milliseconds.
            /// </summary>
            public const int Interval = 50;
            private Image[] m_imageStatus;
            private DateTime m_lastOn;

            private PictureBox m_ctrl;
            public Blink(PictureBox ctrl, Image[] imageStatus)
            {
                m_imageStatus = imageStatus;
                Ctrl = ctrl;
                ctrl.Image = m_imageStatus[(int)eImage.GREY];

                m_timer = new Timer();
                m_timer.Interval = Interval;
                m_timer.Tick += new EventHandler(Timer_Tick);
            }

            Timer m_timer;
            public Timer Timer
            {
                get { return m_timer; }
                set { m_timer = value; }
            }

            public PictureBox Ctrl
            {
                get { return m_ctrl; }
                set { m_ctrl = value; }
            }

            public void On(eImage id)
            {
                // Calls from another thread are marshalled synchronously to the UI thread, where
                // the image and timer may be touched.
                if (m_ctrl.InvokeRequired)
                {
                    m_ctrl.Invoke(new MethodInvoker(delegate () { On(id); }));
                }
                else
                {
                    m_ctrl.Image = m_imageStatus[(int)id];
                    // Every call restarts the quiet period, so a steady stream of messages keeps
                    // the LED lit.
                    m_lastOn = DateTime.Now;
                    if (!m_timer.Enabled)
                    {
                        m_timer.Start();
                    }
                }
            }

            private void Timer_Tick(object sender, EventArgs e)
            {
                DateTime now = DateTime.Now;
                // With a 50 ms interval, On at 0 and again at 40 means the tick at 50 sees 10 ms
                // and keeps the colour; the tick at 100 sees 60 ms and turns it grey.
                if ((now - m_lastOn).TotalMilliseconds < m_timer.Interval) return;

                m_ctrl.Image = m_imageStatus[(int)eImage.GREY];
                // Stopping the timer lets the next On start it again.
                m_timer.Enabled = false;
            }
        }
    }
}
