/*
 * A vertical, auto-sizing flow panel that stacks its children top to bottom without wrapping, with
 * 16-pixel top and bottom padding. On each detail update it adds one Item per element of
 * DataSource.
 */
using System.Windows.Forms;
using GooglePolymer.Base;
using GooglePolymer.Interface;

namespace GooglePolymer.Controls
{
    public class ContainerItemsV : ContainerFlowPanel
    {
        public ContainerItemsV()
        {
            AutoSize = true;
            WrapContents = false;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FlowDirection = FlowDirection.TopDown;
            this.Padding = new Padding(0, 16, 0, 16);
            ItemDock = DockStyle.Top;
        }
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
        }

        /// <summary>
        /// Calls the base with false and then resumes layout here once, after every Item has been
        /// added. A null DataSource leaves no new items.
        /// </summary>
        protected override void DetailUpdate(bool resumeLayout = true)
        {
            base.DetailUpdate(false);
            if (DataSource != null)
                foreach (IPolymerElement item in DataSource)
                {
                    ContainerBase container = new Item();
                    container.DataSource = item;
                    this.Controls.Add(container);
                }
            ResumeLayout();
        }
    }
}
