/*
 * These tests check that DataSourceManager delivers a raised event's first argument to listeners
 * registered under the same key, whether the listener is a plain object, a component or a control.
 * They also check that a control receives the call on its own UI thread. Each test uses its own
 * key and removes its listener, because the static manager is shared by all tests.
 */
using System.Threading;
using System.Windows.Forms;
using DataSourceChange;
using DataSourceChange.Data;
using DataSourceChange.Interface;
using Xunit;

namespace Tests.Part002
{
    public class DataSourceManagerTests
    {
        class Listener : IRefreshable
        {
            public object Received;
            /// <summary>
            /// Only the first argument is kept, so every raise aimed at this listener passes one
            /// value.
            /// </summary>
            public void RefreshElementStatus(object sender, Context context, params object[] arg) { Received = arg[0]; }
        }

        class ListeningComponent : System.ComponentModel.Component, IRefreshable
        {
            public object Received;
            public void RefreshElementStatus(object sender, Context context, params object[] arg) { Received = arg[0]; }
        }

        class ListeningControl : UserControl, IRefreshable
        {
            public int ThreadId;
            /// <summary>
            /// The thread the call ran on is recorded and the arguments are ignored, which is why
            /// the raise from the worker can pass none.
            /// </summary>
            public void RefreshElementStatus(object sender, Context context, params object[] arg) { ThreadId = Thread.CurrentThread.ManagedThreadId; }
        }

        [Fact]
        public void RaisedEventReachesARegisteredObject()
        {
            var listener = new Listener();
            DataSourceManager.Add(listener, "Part002.Object");
            DataSourceManager.RaiseEvent(this, "Part002.Object", 42);
            // The listener is removed before the assertion, so even a failing assert leaves the
            // static manager without it.
            DataSourceManager.Remove(listener);
            Assert.Equal(42, listener.Received);
        }

        [Fact]
        public void RaisedEventReachesARegisteredComponentThatIsNoControl()
        {
            var listener = new ListeningComponent();
            DataSourceManager.Add(listener, "Part002.Component");
            DataSourceManager.RaiseEvent(this, "Part002.Component", 5);
            DataSourceManager.Remove(listener);
            Assert.Equal(5, listener.Received);
        }

        [Fact]
        public void ARaiseHeldBackWhileFilteringIsReplayedToTheSenderAlone()
        {
            // This manager instance belongs to this test alone, so the filter flag set here never
            // reaches the static DataSourceManager used by the other tests.
            var manager = new DataSourceChange.Data.Object();
            var sender = new Listener();
            var other = new Listener();
            manager.Add(sender, "Part002.Filter");
            manager.Add(other, "Part002.Filter");
            // With the flag set, the raise is expected to be held back and replayed to the sender
            // only; other, registered under the same key, must receive nothing.
            manager.IsFilterItemRaiseEvent = true;
            manager.RaiseEventOnlySender(sender, "Part002.Filter", 7);
            manager.IsFilterItemRaiseEvent = false;
            Assert.Equal(7, sender.Received);
            Assert.Null(other.Received);
        }

        [Fact]
        public void RaisedEventFromAnotherThreadReachesAControlOnItsOwnThread()
        {
            int uiThread = 0;
            ListeningControl control = null;
            // The form runs with a message loop on a thread of its own. Once it is shown, a worker
            // registers the control, raises the event and closes the form through BeginInvoke,
            // which ends Application.Run and lets the thread finish.
            var ui = new Thread(() =>
            {
                uiThread = Thread.CurrentThread.ManagedThreadId;
                var form = new Form();
                control = new ListeningControl();
                form.Controls.Add(control);
                form.Shown += (s, e) => new Thread(() =>
                {
                    DataSourceManager.Add(control, "Part002.Control");
                    DataSourceManager.RaiseEvent(this, "Part002.Control");
                    DataSourceManager.Remove(control);
                    form.BeginInvoke(new MethodInvoker(form.Close));
                }).Start();
                Application.Run(form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // Join waits at most 20 s, so a delivery that never reaches the UI thread fails the
            // test instead of hanging it. The recorded thread must then be the UI thread, not the
            // worker.
            Assert.True(ui.Join(20000));
            Assert.Equal(uiThread, control.ThreadId);
        }
    }
}
