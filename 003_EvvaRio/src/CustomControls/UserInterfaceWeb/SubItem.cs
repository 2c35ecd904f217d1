/*
 * Holds a PolymerElement as the data source of a control. Setting DataSource calls the overridable
 * OnDetailUpdate with m_manual raised, so subclasses can fill their controls and tell those
 * changes apart from user edits. m_virtualElement gives that element's Tag as a
 * VirtualObject_Item.
 */
using EvvaRio.Data;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using Priletix.Controls;

namespace EvvaRio.CustomControls.UserInterfaceWeb
{
    public class SubItem: UserControlRefreshable
    {
        protected bool m_manual;

        PolymerElement m_dataSource;
        public PolymerElement DataSource
        {
            get { return this.m_dataSource; }
            set
            {
                this.m_dataSource = value;
                this.DetailUpdate();
            }
        }

        private void DetailUpdate()
        {
            this.m_manual = true;
            this.OnDetailUpdate();
            this.m_manual = false;
        }

        protected virtual void OnDetailUpdate()
        {
        }

        protected VirtualObject_Item m_virtualElement
        {
            get
            {
                // The result is null when there is no data source or when Tag is not a
                // VirtualObject_Item, because 'as' yields null.
                if (this.DataSource == null)
                    return null;
                return this.DataSource.Tag as VirtualObject_Item;
            }
        }

    }
}
