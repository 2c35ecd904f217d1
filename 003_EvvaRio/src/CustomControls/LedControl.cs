/*
 * Shows an LED as a picture: a colored bitmap when on and a gray one when off, with optional
 * blinking. A WinForms timer walks a boolean pattern; each tick shows the current entry, advances
 * a wrapping index and, when variable timing is on, sets the next delay from a parallel interval
 * array. Changing the color, disabling the control or stopping the blink halts the timer and shows
 * the off image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvvaRio.Properties;

namespace EvvaRio.CustomControls
{
    public class LedControl : PictureBox
    {
        public enum eColor
        {
            Green,
            Red,
            Yellow
        }

        private Bitmap[] m_ImageList;
        private eColor m_color;
        private Timer m_timer;
        private bool[] m_statusLedArray;
        private int[] m_intervalStatusLedArray;
        private bool m_status;
        private int m_indexStatus;
        private bool m_intervalVariable;
        /// <summary>
        /// Setting a color turns the LED off, so any running blink stops and must be started again.
        /// </summary>
        public eColor Color
        {
            set
            {
                m_color = value;
                LedOff();
            }

            get { return m_color; }
        }

        protected Bitmap ImageOn
        {
            get { return m_ImageList[(int)Color]; }
        }

        protected Bitmap ImageOff
        {
            get { return Resources.Led_Gray; }
        }

        public LedControl()
        {
            Initialize();
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = System.Drawing.Color.Transparent;
            SizeMode = PictureBoxSizeMode.Zoom;
            LedOff();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (!Enabled)
            {
                LedOff();
            }
        }

        private void Initialize()
        {
            // The order must match the eColor declaration, because ImageOn uses the enum value as
            // the array index.
            m_ImageList = new Bitmap[] { Resources.Led_Green, Resources.Led_Red, Resources.Led_Yellow };
            m_color = eColor.Green;
            m_timer = new Timer();
            m_timer.Tick += Timer_Tick;
        }

        private void LedOff()
        {
            m_timer.Stop();
            m_status = false;
            DrawStatus();
        }

        private void DrawStatus()
        {
            if (m_status)
            {
                Image = ImageOn;
                return;
            }

            Image = ImageOff;
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // The entry is read before the index advances, so the first tick shows entry 0.
            m_status = m_statusLedArray[m_indexStatus];
            NextStatus();
            NextInteval();
            DrawStatus();
        }

        private void NextStatus()
        {
            m_indexStatus++;
            if (m_indexStatus == m_statusLedArray.Length)
            {
                m_indexStatus = 0;
            }
        }

        private void NextInteval()
        {
            if (m_intervalVariable)
            {
                // The index already points past the shown entry, so the delay comes from the entry
                // just shown; with three entries, showing entry 2 wraps the index to 0 and uses
                // interval 2.
                if (m_indexStatus == 0)
                {
                    m_timer.Interval = GetIterval(m_intervalStatusLedArray[m_intervalStatusLedArray.Length - 1]);
                    return;
                }

                m_timer.Interval = GetIterval(m_intervalStatusLedArray[m_indexStatus - 1]);
            }
        }

        /// <summary>
        /// Timer.Interval rejects zero, so zero becomes 1 millisecond.
        /// </summary>
        private int GetIterval(int interval)
        {
            if (interval == 0)
            {
                interval++;
            }

            return interval;
        }

        public void BlinkEnable(int[] intervalArray, bool[] statusLedArray, bool intervalVariable)
        {
            LedOff();
            // A zero first interval leaves the LED off and keeps the earlier pattern.
            if (intervalArray[0] == 0)
            {
                return;
            }

            // Without variable timing, every tick uses this first interval.
            m_timer.Interval = GetIterval(intervalArray[0]);
            m_statusLedArray = statusLedArray;
            m_intervalStatusLedArray = intervalArray;
            m_intervalVariable = intervalVariable;
            m_indexStatus = 0;
            BlinkEnable();
        }

        /// <summary>
        /// Resumes from the stored index and interval.
        /// </summary>
        public void BlinkEnable()
        {
            m_timer.Start();
        }

        public void BlinkDisable()
        {
            LedOff();
        }
    }
}
