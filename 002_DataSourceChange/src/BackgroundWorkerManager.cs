/*
 * Runs caller-supplied delegates on a new BackgroundWorker per call and, once they finish, raises
 * a context through DataSourceManager.RaiseEvent with the original sender as sender. Each public
 * DoWork method packs the sender, a success context, a failure context and the delegates into an
 * object array. The DoWork handler moves onto the sender's UI thread when the sender is a Control
 * that needs Invoke. An inner method then runs the delegates and stores the sender and the chosen
 * context as the result. The shared completion handler unpacks that pair and raises the context
 * only when it is not null, so nothing is raised after an exception or when no context applies.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DataSourceChange.Data;

namespace DataSourceChange
{
    public class BackgroundWorkerManager
    {
        /// <summary>
        /// Returning false counts as a failure and selects the failure context; a thrown exception
        /// counts the same way.
        /// </summary>
        public delegate bool Bool_Methods();
        public delegate bool Bool_Method<T>(T arg);
        public delegate void Void_Methods();

        /// <summary>
        /// Raised through the synchronization context that RunWorkerAsync captured, so it runs on
        /// the UI thread when the work was started from one.
        /// </summary>
        void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception that escaped DoWork ends here silently, including one that
            // Control.Invoke rethrew from the UI thread; reading Result in this state would throw
            // again.
            if (e.Error != null)
                return;
            object[] paramsList = e.Result as object[];
            // Null when DoWork never set Result.
            if (paramsList == null)
                return;
            object item = paramsList[0];
            // A null context means there is nothing to announce, as with DoWorkVoid called without
            // a context.
            if (paramsList[1] != null)
            {
                Context methodContext = paramsList[1] as Context;
                // The refreshables receive a null argument array.
                DataSourceManager.RaiseEvent(item, methodContext, null);
            }
        }

        /// <summary>
        /// Methods run in array order, and every one runs even after an earlier one fails; any
        /// failure picks contextKO. Example: results true, false, true raise contextKO; an empty
        /// array raises contextOK.
        /// </summary>
        public void DoWorkBool(object sender, Context contextOK, Context contextKO, params Bool_Methods[] methods)
        {
            BackgroundWorker doWork = new BackgroundWorker();
            doWork.DoWork += new DoWorkEventHandler(BackgroundWorker_DoWorkEmptyArgMethod);
            doWork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorker_RunWorkerCompleted);
            // Slot layout read later: [0] sender, [1] success context, [2] failure context, [3]
            // delegates.
            doWork.RunWorkerAsync(new object[] { sender, contextOK,contextKO, methods });
        }

        void BackgroundWorker_DoWorkEmptyArgMethod(object sender, DoWorkEventArgs e)
        {
            object[] argList = e.Argument as object[];
            // A sender that is not a Control runs the methods right here on the worker thread.
            System.Windows.Forms.Control senderControl = argList[0] as System.Windows.Forms.Control;
            if (senderControl == null)
            {
                DoWorkEmptyArgMethod(e);
                return;
            }

            if (senderControl.InvokeRequired == false)
            {
                DoWorkEmptyArgMethod(e);
            }
            else
            {
                // Invoke blocks the worker until the UI thread has re-entered this handler, where
                // InvokeRequired is false, so the methods run on the UI thread and Result is set
                // on the same DoWorkEventArgs before the worker finishes.
                senderControl.Invoke(new MethodInvoker(
                     delegate() { BackgroundWorker_DoWorkEmptyArgMethod(sender, e); }
                ));
            }
        }

        void DoWorkEmptyArgMethod(DoWorkEventArgs e)
        {
            object[] argList = e.Argument as object[];
            object guiItem = argList[0];
            Context okContext = (argList[1] == null ? null : argList[1] as Context);
            Context koContext = (argList[2] == null ? null : argList[2] as Context);
            // A null delegate array makes the foreach throw, which surfaces as e.Error and raises
            // nothing.
            Bool_Methods[] methods = argList[3] as Bool_Methods[];

            bool hasErrors = false;
            foreach (Bool_Methods item in methods)
            {
                try
                {
                    // A throwing method is counted as a failure and the loop goes on with the next
                    // one.
                    if (item() == false)
                        hasErrors = true;
                }
                catch (Exception)
                {
                    hasErrors = true;
                }
            }

            // Result is always a two-element array of sender and the context to raise, the layout
            // the completion handler reads.
            object[] returnArg = new object[2] { guiItem, okContext };
            if (hasErrors == true)
                returnArg[1] = koContext;

            e.Result = returnArg;
        }

        /// <summary>
        /// With both context slots empty, completion finds a null context and raises nothing; only
        /// the side effects of the methods matter.
        /// </summary>
        public void DoWorkVoid(object sender, params Void_Methods[] methods)
        {
            BackgroundWorker doWork = new BackgroundWorker();
            doWork.DoWork += new DoWorkEventHandler(BackgroundWorker_DoWorkVoidMethod);
            doWork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorker_RunWorkerCompleted);
            doWork.RunWorkerAsync(new object[4] { sender, null, null, methods });
        }

        /// <summary>
        /// Raises contextOK once all methods return; slot [2] stays empty because void methods
        /// cannot report failure.
        /// </summary>
        public void DoWorkVoid(object sender, Context contextOK, params Void_Methods[] methods)
        {
            BackgroundWorker doWork = new BackgroundWorker();
            doWork.DoWork += new DoWorkEventHandler(BackgroundWorker_DoWorkVoidMethod);
            doWork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorker_RunWorkerCompleted);
            doWork.RunWorkerAsync(new object[4] { sender, contextOK, null, methods });
        }

        /// <summary>
        /// Exceptions are caught and discarded, so Result stays unset. The completion handler then
        /// reads a null Result and raises nothing.
        /// </summary>
        void BackgroundWorker_DoWorkVoidMethod(object sender, DoWorkEventArgs e)
        {
            try
            {
                object[] argList = e.Argument as object[];
                System.Windows.Forms.Control senderControl = argList[0] as System.Windows.Forms.Control;
                if (senderControl == null)
                    DoWorkVoidMethod(e);
                else if (senderControl.InvokeRequired == false)
                    DoWorkVoidMethod(e);
                else
                {
                    senderControl.Invoke(new MethodInvoker(
                         delegate() { BackgroundWorker_DoWorkVoidMethod(sender, e); }
                    ));
                }
            }
            catch (Exception)
            {
            }
        }

        void DoWorkVoidMethod(DoWorkEventArgs e)
        {
            object[] argList = e.Argument as object[];
            object guiItem = argList[0];
            Context okContext = argList[1] as Context;
            Void_Methods[] VoidMethods = argList[3] as Void_Methods[];

            // There is no per-method try here: the first throwing method stops the loop, and the
            // methods after it never run.
            foreach (Void_Methods item in VoidMethods)
            {
                item();
            }

            object[] returnArg = new object[2] { guiItem, okContext };
            e.Result = returnArg;
        }

        /// <summary>
        /// Runs one method on one argument; the boxed arg travels in slot [4] and is cast back to T
        /// in DoWorkMethod.
        /// </summary>
        public void DoWork<T>(object sender, Context contextOK, Context contextKO,  Bool_Method<T> method, T arg)
        {
            BackgroundWorker doWork = new BackgroundWorker();
            doWork.DoWork += new DoWorkEventHandler(this.BackgroundWorker_DoWorkMethod<T>);
            doWork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorker_RunWorkerCompleted);
            doWork.RunWorkerAsync(new object[] { sender, contextOK, contextKO, method, arg });
        }

        void BackgroundWorker_DoWorkMethod<T>(object sender, DoWorkEventArgs e)
        {

            object[] argList = e.Argument as object[];
            System.Windows.Forms.Control senderControl = argList[0] as System.Windows.Forms.Control;
            if (senderControl == null)
            {
                DoWorkMethod<T>(e);
                return;
            }

            if (senderControl.InvokeRequired == false)
            {
                DoWorkMethod<T>(e);
            }
            else
            {
                senderControl.Invoke(new MethodInvoker(
                     delegate() { this.BackgroundWorker_DoWorkMethod<T>(sender, e); }
                ));
            }
        }

        void DoWorkMethod<T>(DoWorkEventArgs e)
        {
            object[] argList = e.Argument as object[];
            object guiItem = argList[0];
            Context okContext = argList[1] as Context;
            Context koContext = argList[2] as Context;
            Bool_Method<T> method = argList[3] as Bool_Method<T>;

            bool hasErrors = false;
            try
            {
                // A false return or any exception selects the failure context.
                if (method((T)argList[4]) == false)
                    hasErrors = true;
            }
            catch (Exception)
            {
                hasErrors = true;
            }

            object[] returnArg = new object[2] { guiItem, okContext };
            if (hasErrors == true)
                returnArg[1] = koContext;

            e.Result = returnArg;
        }
    }
}
