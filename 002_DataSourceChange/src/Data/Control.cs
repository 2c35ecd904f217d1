using DataSourceChange.Interface;
using DataSourceChange.Data;
using System.Windows.Forms;

namespace DataSourceChange.Data
{
    /// <summary>
    /// Delivers refreshes to Windows Forms controls, marshalling each call onto the control's own
    /// thread; other components are refreshed on the raising thread.
    /// </summary>
    public class Control : Base
    {
        protected override void OnRaiseControlEventDelegate(object item, object sender, Context context, object[] arg)
        {
            System.Windows.Forms.Control c = item as System.Windows.Forms.Control;
            // A control without a window of its own (a hidden one) goes through the nearest
            // parent that has one: Mono reports InvokeRequired false for it on any thread, and a
            // window its refresh creates on a worker thread would never answer a later Invoke.
            System.Windows.Forms.Control ctrl = c;
            while (ctrl != null && ctrl.IsHandleCreated == false && ctrl.Parent != null)
                ctrl = ctrl.Parent;
            // When called from a worker thread, Invoke blocks until the UI thread has run the
            // refresh, and then this method re-enters on that thread. A component that is not a
            // control has no thread of its own and is refreshed on the raising thread.
            if (ctrl == null || ctrl.InvokeRequired == false)
            {
                IRefreshable objectControl = item as IRefreshable;
                objectControl.RefreshElementStatus(sender, context, arg);
            }
            else
            {
                ctrl.Invoke(new MethodInvoker(delegate() { OnRaiseControlEventDelegate(item, sender, context, arg); }));
            }
        }
    }
}
