/*
 * A ComboBoxBase that shows, as images, the class types a configuration module offers for one
 * channel kind. Initialize takes the list from the module's input, output or general output
 * according to the channel's type. PopItems then wraps each entry in a MetroComboBoxItem whose Tag
 * holds the ClassType. SetID and GetID translate between a ClassType ID and the selected item.
 */
using System;
using ObvaRo.Data.Configuration;
using MetroFramework.Controls;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ObvaRo.Interface;
using ObvaRo.Data.Project;
using Physical = ObvaRo.Data.Configuration.Physical;
using General = ObvaRo.Data.Configuration.General;

namespace EvvaRio.CustomControls
{
    public class ComboBoxPhysical : ComboBoxBase
    {
        #region Variables
        private bool m_manual;
        #endregion

        #region Methods
        public ComboBoxPhysical()
        {
            m_manual = false;
            Nullable = true;
            ImageItem = true;
            DropDownStyle = ComboBoxStyle.DropDownList;
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                return;
        }

        private void PopItems(ClassTypeList list)
        {
            m_manual = true;
            Items.Clear();
            MetroComboBoxItem item;
            foreach (ClassType z in list)
            {
                item = new MetroComboBoxItem();
                item.Tag = z;
                // Each image is a new Bitmap copied from the variable type's image.
                item.Image = new Bitmap(z.VariableTypeRef.Image);
                Items.Add(item);
            }
            m_manual = false;
        }

        public void Initialize(ObvaRo.Data.Configuration.Module module, IChannel channel)
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                return;
            // The list starts empty, so a channel of any other kind leaves the box empty.
            ClassTypeList list = new ClassTypeList();
            if (channel is PhysicalInput)
                list = (module.Input as Physical).GetItems();
            if (channel is PhysicalOutput)
                list = (module.Output as Physical).GetItems();
            if (channel is GeneralOutput)
                list = (module.OutputGeneral as General).GetItems();
            PopItems(list);
        }

        public void SetID(Guid id)
        {
            foreach (object o in Items)
            {
                // Items may be raw ClassType objects or MetroComboBoxItem wrappers; both kinds are
                // matched on the ClassType ID.
                if (o is ClassType)
                {
                    ClassType z = o as ClassType;
                    if (z.ID == id)
                    {
                        SelectedItem = o;
                        return;
                    }
                }
                else
                    if (o is MetroComboBoxItem)
                    {
                        ClassType ss = (o as MetroComboBoxItem).Tag as ClassType;
                        if (ss.ID == id)
                        {
                            SelectedItem = o;
                            return;
                        }
                    }
            }
            // With no match, the selection is cleared and the select-item prompt is shown, with a
            // repaint so that it appears.
            SelectedItem = null;
            PromptText = Global.Instance.DefineMessages.GetValue(RendaLia.ID_Message.SelectItem);
            Invalidate();
        }

        public Guid GetID()
        {     
            // -1 means nothing is selected; Guid.Empty is returned then, and also for item kinds
            // other than the two handled below.
            if (SelectedIndex == -1)
                return Guid.Empty;
            if (SelectedItem is ClassType)
            {
                ClassType a = SelectedItem as ClassType;
                return a.ID;
            }
            if (SelectedItem is MetroComboBoxItem)
            {
                ClassType a = (SelectedItem as MetroComboBoxItem).Tag as ClassType;
                return a.ID;
            }
            return Guid.Empty;
        }
        #endregion
    }
}
