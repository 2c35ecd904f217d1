/*
 * A drop-down-list combo box that can register with Global for change contexts. When Nullable is
 * set, the Delete key clears its selection and reports that as a user commit.
 */
using System.Windows.Forms;
namespace EvvaRio.CustomControls
{
    using DataSourceChange.Data;
    using DataSourceChange.Interface;
    using MetroFramework.Controls;

    public class ComboBoxBase : MetroComboBox, IRaiseEventObject
    {
        private bool m_nullable;

        public ComboBoxBase()
        {
            // DropDownList lets the user pick only from the items, never type free text.
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public bool Nullable
        {
            get { return m_nullable; }
            set { m_nullable = value; }
        }

        protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (e.KeyCode == Keys.Delete && Nullable)
            {
                // Both SelectedItem and SelectedIndex are reset so no item stays selected.
                // SelectionChangeCommitted is raised by hand because WinForms fires it only for
                // user picks, not for changes made in code.
                this.SelectedItem = null;
                this.SelectedIndex = -1;
                this.OnSelectionChangeCommitted(System.EventArgs.Empty);
            }
        }

        #region IRaiseEventObject Members

        /// <param name="context"></param>
        public void RaiseEventAdd(Context context)
        {
            Global.Instance.RaiseEventAdd(this, context);
        }

        #endregion


    }

}
