/*
 * A progress bar that follows transfers announced through Global.Instance. It registers for the
 * PrepareTransfer and PercentCompleted contexts and answers only events whose sender matches its
 * Tag. PrepareTransfer carries a start flag and an optional start value, and PercentCompleted
 * carries a value. With AutoHide on, a start shows the bar; an end fills it to 100 and hides it
 * 500 ms later through a WinForms timer. Registration is dropped when AutoProgress is set to false
 * or the bar is disposed.
 */
using System;
using System.Windows.Forms;
using DataSourceChange.Interface;
using ObvaRo.Data.Base_Class;
using ObvaRo.Enum;
using DataSourceChange.Data;

namespace SeldaRio.Controls
{
    public class ProgressBarEx : ProgressBar, IRefreshable
    {
        private bool m_autoHide;
        public bool AutoProgress 
        {
            get { return m_autoProgress; }
            set 
            { 
                m_autoProgress = value;
                UpDateRaiseEvent();
            }
        }

        public bool AutoHide
        {
            get { return m_autoHide; }
            set { m_autoHide = value; }
        }

        private bool m_autoProgress = true;
        #region Constructor
        public ProgressBarEx()
        {
            // In the designer the constructor returns before touching Global.Instance, so the bar
            // is subscribed only at run time.
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime || this.DesignMode)
                return;

            UpDateRaiseEvent();
        }
        #endregion

        #region Override Method
        protected override void Dispose(bool disposing)
        {
            UpDateRaiseEvent(true);

            base.Dispose(disposing);
        }
        #endregion

        #region Method
        private void UpDateRaiseEvent(bool dispose = false)
        {
            // Registers for both transfer contexts only while AutoProgress is true and the bar is
            // not being disposed; otherwise drops its registrations.
            if (AutoProgress && !dispose)
            {
                Global.Instance.RaiseEventAdd(this, eContextDataStorage.PrepareTransfer);
                Global.Instance.RaiseEventAdd(this, eContextDataStorage.PercentCompleted);
            }
            else
                DataSourceChange.DataSourceManager.Remove(this);
        }

        #endregion
        
        #region Implemented Interface IRefreshable
        /// <summary>
        /// If both Tag and sender are BaseData, only their IDs are compared, so a different object
        /// with the same ID still counts as this bar's source. Otherwise the sender must be the
        /// very object stored in Tag, and a null Tag matches only a null sender.
        /// </summary>
        public void RefreshElementStatus(object sender, DataSourceChange.Data.Context context, params object[] arg)
        {
            if (this.Tag is BaseData && sender is BaseData)
            {
                //Prüfen ob denn Sender das Control ist, anhand der ID des Elements.
                if ((this.Tag as BaseData).ID != (sender as BaseData).ID)
                    return;
            }
            else
            {
                //Prüfen ob denn Sender das Control ist.
                if (this.Tag != sender)
                    return;
            }

            if (context == eContextDataStorage.PrepareTransfer)
            {
                if (AutoHide)
                {
                    // arg[0] must be a bool: true starts a transfer and false ends it.
                    bool startTransfer = (bool)arg[0];
                    if (startTransfer)
                        TimerShow(arg);
                    else
                        TimerHide();
                }

                // The optional second argument is a value to show at once; for example, arguments
                // (true, 0) show the bar at 0.
                if (arg.Length >= 2)
                    SetValue((int)arg[1]);
            }

            if (context == eContextDataStorage.PercentCompleted)
            {
                SetValue((int)arg[0]);
            }
        }

        /// <summary>
        /// DoEvents processes pending window messages so the new value can be painted while the
        /// caller keeps the UI thread busy. The value must lie between Minimum and Maximum (0 to
        /// 100 by default), or ProgressBar throws.
        /// </summary>
        private void SetValue(int value)
        {
            this.Value = value;
            System.Windows.Forms.Application.DoEvents();
        }

        #region Timer
        private Timer m_timer;
        private void TimerKill()
        {
            if (m_timer == null)
                return;

            m_timer.Enabled = false;
        }

        /// <summary>
        /// The hide timer is stopped first, so a hide still pending from the previous transfer
        /// can't hide the bar just after this one starts.
        /// </summary>
        private void TimerShow(object[] arg)
        {
            TimerKill();
            this.Visible = true;
            if (arg.Length >= 2)
                SetValue((int)arg[1]);
        }

        /// <summary>
        /// The timer is created once and reused. Start restarts it, so the bar stays full for 500
        /// ms before Timer_Tick hides it.
        /// </summary>
        private void TimerHide()
        {
            SetValue(100);

            if (m_timer == null)
            {
                m_timer = new Timer();
                m_timer.Interval = 500;
                m_timer.Tick += new EventHandler(Timer_Tick);
            }
            m_timer.Start();
        }

        /// <summary>
        /// The timer disables itself so the hide runs once per transfer end, and the value goes
        /// back to 0 for the next show.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            m_timer.Enabled = false;
            this.Visible = false;
            SetValue(0);
        }
        #endregion
        #endregion
    }
}
