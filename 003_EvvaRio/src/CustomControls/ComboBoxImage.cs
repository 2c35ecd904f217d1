/*
 * Shows the images from Global.Instance.UserInterfaceSettings.Images as a drop-down of pictures,
 * with each item tagged with its ImageData, and maps the selection to and from that data's Guid
 * ID. Initialize and SetID both rebuild the items through PopItems, then reselect an item by ID.
 * Pressing F2 opens the image manager form modally and then reloads the list, keeping the previous
 * ID.
 */
using MetroFramework.Controls;
using System;
using ComponentModel = System.ComponentModel;
using Drawing = System.Drawing;
using System.Windows.Forms;

namespace EvvaRio.CustomControls
{
    /// <summary>
    /// ComboBox con immagine
    /// </summary>
    public class ComboBoxImage : ComboBoxBase
    {
        /// <summary>
        /// Raised while PopItems rebuilds the item list and lowered when it finishes; the
        /// constructor starts it false.
        /// </summary>
        private bool m_manual;

        /// <summary>
        /// Costruttore
        /// </summary>
        public ComboBoxImage() : base()
        {
            // manual
            m_manual = false;

            Nullable = true;

            this.ImageItem = true;

            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// PopItems
        /// </summary>
        /// <param name="list"></param>
        private void PopItems(ObvaRo.Data.UserInterfaceWeb.ImageDataList list)
        {
            this.m_manual = true;
            this.Items.Clear();

            foreach (ObvaRo.Data.UserInterfaceWeb.ImageData data in list)
            {
                MetroComboBoxItem item = new MetroComboBoxItem();

                item.Tag = data;
                // Each item gets its own Bitmap built from data.Image, so the item draws from its
                // own copy of the picture.
                item.Image = new Drawing.Bitmap(data.Image);

                this.Items.Add(item);
            }

            this.m_manual = false;
        }

        /// <summary>
        /// Inizializza il controllo con il base data list.
        /// </summary>
        public void Initialize()
        {
            // chiamata in designtime
            if (ComponentModel.LicenseManager.UsageMode == ComponentModel.LicenseUsageMode.Designtime || this.DesignMode)
            {
                return;
            }

            // The ID is read before the rebuild because Items.Clear drops the current selection;
            // SetID then reselects it, or leaves nothing selected for Guid.Empty or an unknown ID.
            Guid id = GetID();
            PopItems(Global.Instance.UserInterfaceSettings.Images);
            SetID(id);
        }

        /// <summary>
        /// Setta l'id
        /// </summary>
        /// <param name="id"></param>
        public void SetID(Guid id)
        {
            PopItems(Global.Instance.UserInterfaceSettings.Images);

            foreach (MetroComboBoxItem item in this.Items)
            {
                ObvaRo.Data.UserInterfaceWeb.ImageData data = item.Tag as ObvaRo.Data.UserInterfaceWeb.ImageData;
                if (data.ID == id)
                {
                    this.SelectedItem = item;
                    return;
                }
            }

            // Reached when no item's ImageData has this ID, including Guid.Empty, so the box shows
            // no image.
            this.SelectedItem = null;
            this.Invalidate();
        }

        /// <summary>
        /// Ottiene l'id
        /// </summary>
        /// <returns></returns>
        public Guid GetID()
        {
            // -1 means nothing is selected, which is reported as Guid.Empty.
            if (this.SelectedIndex == -1)
                return Guid.Empty;

            MetroComboBoxItem selected = this.SelectedItem as MetroComboBoxItem;
            ObvaRo.Data.UserInterfaceWeb.ImageData data = selected.Tag as ObvaRo.Data.UserInterfaceWeb.ImageData;

            return data.ID;
        }

        /// <summary>
        /// Generate keyUp event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            if (e.KeyCode == Keys.F2)
            {
                EvvaRio.Forms.UserInterfaceWeb.FormEditManagerImages form = new EvvaRio.Forms.UserInterfaceWeb.FormEditManagerImages();
                form.ShowDialog();

                // Reloads after the dialog closes so that images added or removed there appear,
                // and the previous selection is kept by ID.
                this.Initialize();
            }
        }
    }
}
