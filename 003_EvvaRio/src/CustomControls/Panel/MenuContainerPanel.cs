/*
 * Shows Item controls in a vertical menu. AddItem wraps each data object in an Item, and
 * OnControlAdded hooks each added Item to Control_Click, which selects the clicked item and clears
 * the others.
 */
using ObvaRo.Data.UserInterfaceWeb;
using GooglePolymer.Base;
using GooglePolymer.Controls;
using GooglePolymer.Interface;
using EvvaRio.Data;
using System;
using System.Windows.Forms;
using MetroFramework;

namespace EvvaRio.CustomControls.Panel
{
    /// <summary>
    /// Definisce un oggetto di tipo 
    /// <see cref="GooglePolymer.Controls.ContainerItemsV"/> che 
    /// rappresenta il menu laterale delle pagine di progetto
    /// </summary>
    public class MenuContainerPanel : ContainerItemsV
    {
        /// <summary>
        /// Inizializza un oggetto di tipo 
        /// <see cref="MenuContainerPanel"/>
        /// </summary>
        public MenuContainerPanel() 
        {
            this.AutoScroll = true;
            this.ItemShowGrid = true;
            this.ItemMargin = new Padding(0, 0, 0, 1);
            this.Padding = new Padding(0);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            // Only Item controls are kept and wired for clicks; any other control is disposed and
            // never passed to the base handler.
            if (e.Control is Item)
            {
                e.Control.Click += new EventHandler(Control_Click);
                base.OnControlAdded(e);
            }
            else
                e.Control.Dispose();
        }

        /// <summary>
        /// Evento attivato dopo aver premuto una voce del menu
        /// </summary>
        public void Control_Click( object sender, EventArgs e)
        {
            // The handler is attached only to Items; clicking the already selected item returns
            // without touching the others.
            Item item = sender as Item;
            if (item.Selected)
                return;
            foreach (Item obj in this.Controls)
                if (obj == sender)
                    obj.Selected = true;
                else
                    if (obj.Selected)
                        obj.Selected = false;
        }

        public Control AddItem(BaseDataGUI item, Boolean showHide = false)
        {
            var newcontrol = new Item();
            newcontrol.Cursor = Cursors.Hand;
            newcontrol.Visible = item.Visible;
            // With showHide set, Enabled is not copied from item.Enable and keeps its default.
            if(!showHide)
                newcontrol.Enabled = item.Enable;
            newcontrol.Tag = item;
            // The data object is also cast to PolymerElement; an object of another type throws
            // InvalidCastException.
            PolymerElement element = (PolymerElement)item;
            newcontrol.DataSource = element;
            newcontrol.AddControl_ShowHide = showHide;
            this.Controls.Add(newcontrol);
            return newcontrol;
        }

    }
}
