/*
 * Shows progress reported through Global's event hub for one element on a Metro progress bar.
 * Turning AutoProgress on registers the bar for four progress contexts; turning it off or
 * disposing the bar removes the registration. RefreshElementStatus first checks the sender against
 * Tag, then applies the context, and every value it writes goes through SetValue so it stays
 * within Minimum and Maximum.
 */
using System;
using System.ComponentModel;
using DataSourceChange.Data;
using DataSourceChange.Interface;
using MetroFramework.Controls;
using ObvaRo.Data.Base_Class;
using ObvaRo.Enum;

namespace EvvaRio.CustomControls
{
    /// <summary>
    /// Progress bar of one element: with AutoProgress it follows the progress events whose sender
    /// is its Tag (a BaseData tag matches by ID). ProgressBar_Init (visible, value) and
    /// ProgressBar_Value (percent) drive it in percent; ProgressBar_Show (steps, show) and
    /// ProgressBar_Increase count steps.
    /// </summary>
    public class ProgressBar : MetroProgressBar, IRefreshable
    {
        private bool m_autoProgress;

        public bool AutoProgress
        {
            get { return m_autoProgress; }
            set
            {
                // The field is stored before the designer check, so the getter and Dispose report
                // the setting even at design time, while only run-time instances register with the
                // hub.
                m_autoProgress = value;
                if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                    return;
                if (value)
                {
                    Global.Instance.RaiseEventAdd(this, eContextDataStorage.ProgressBar_Init);
                    Global.Instance.RaiseEventAdd(this, eContextDataStorage.ProgressBar_Value);
                    Global.Instance.RaiseEventAdd(this, eContextDataStorage.ProgressBar_Show);
                    Global.Instance.RaiseEventAdd(this, eContextDataStorage.ProgressBar_Increase);
                }
                else
                    Global.Instance.RaiseEventRemove(this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only a bar that registered itself unregisters, so a disposed bar is not left on the
            // hub's list.
            if (disposing && m_autoProgress)
                Global.Instance.RaiseEventRemove(this);
            base.Dispose(disposing);
        }

        public void RefreshElementStatus(object sender, Context context, params object[] arg)
        {
            // Two BaseData objects match by ID even when they are different instances; any other
            // pair must be the same reference, so a null Tag matches only a null sender.
            if (Tag is BaseData && sender is BaseData)
            {
                if ((Tag as BaseData).ID != (sender as BaseData).ID)
                    return;
            }
            else if (Tag != sender)
                return;

            if (context == eContextDataStorage.ProgressBar_Init)
            {
                Maximum = 100;
                Visible = (bool)arg[0];
                // The second argument is optional: Init with only (true) shows the bar at 0.
                SetValue(arg.Length > 1 ? (int)arg[1] : 0);
            }
            if (context == eContextDataStorage.ProgressBar_Value)
                SetValue((int)arg[0]);
            if (context == eContextDataStorage.ProgressBar_Show)
            {
                // Maximum stays at least 1 even when no steps are announced: Show(0, true) gives
                // Maximum 1 and Value 0.
                Maximum = Math.Max(1, (int)arg[0]);
                SetValue(0);
                Visible = (bool)arg[1];
            }
            if (context == eContextDataStorage.ProgressBar_Increase)
                SetValue(Value + 1);
        }

        private void SetValue(int value)
        {
            // Out-of-range values are clamped: with Maximum 3 and Value 3, another Increase keeps
            // 3; Value(150) after Init gives 100.
            Value = Math.Max(Minimum, Math.Min(Maximum, value));
        }
    }
}
