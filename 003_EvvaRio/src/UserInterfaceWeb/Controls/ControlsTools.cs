/*
 * Builds UI controls for data items by checking each item's runtime type and choosing a GetControl
 * overload. CreateItem then attaches edit info, a delete handler and the data source, except on
 * the category and room paths, which return early. CreateGraphControlTrigger sorts loosely typed
 * arguments into labels, fill flags and a tag. Add avoids duplicate children in a ContainerItemsV:
 * when a child already holds a data source with the same Tag, it refreshes that child and does not
 * add the new one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using GooglePolymer.Controls;
using GooglePolymer.Base;
using GooglePolymer.Interface;
using GooglePolymer.Data;
using ZenbeVel.Controls;
using ObvaRo.Data.UserInterfaceWeb;
using ObvaRo.Enum;
using MetroFramework.Controls;
using MetroFramework.Components;

using ObvaRo.Data.UserInterfaceWeb.Engine;
using EvvaRio.CustomControls.Panel;
using EvvaRio.CustomControls.UserInterfaceWeb;
using ZenbeVel;
using ObvaRo.Data;
using EvvaRio.UserInterfaceWeb;
using EvvaRio.Data;


namespace EvvaRio.UserInterfaceWeb.Controls
{
    public class ControlsTools
    {
        #region create item

        /// <summary>
        /// Branch order matters, since the first matching type wins. A VirtualObject_Category whose
        /// extra is not eSection.categories matches no branch, so it keeps the default Item and
        /// takes the shared path below.
        /// </summary>
        public static Control CreateItem(BaseDataGUI item, Info editInfo, Control parentForm = null, Header controlHeader = null, EventHandler deleteEvent = null, object extra = null, SpecificData specificData = null)
        {
            // Default used when no branch matches, for example a category when extra is not
            // eSection.categories.
            ContainerBase control = new GooglePolymer.Controls.Item();

            if (item is VirtualObject_Item)
            {
                // The returned ItemContainerStatic gets no data from GetControl; SetInfo and
                // DataSource are set further down.
                control = GetControl(item as VirtualObject_Item, parentForm);
            }
            else if (item is VirtualObject_Home_Item)
            {
                control = GetControl(item as VirtualObject_Home_Item, deleteEvent);
                control.AutoSize = true;
            }
            else if (item is VirtualObject_Area_Item)
            {
                control = GetControl(item as VirtualObject_Area_Item, deleteEvent);
                control.AutoSize = true;
            }
            else if (item is VirtualObject_Category && object.Equals(extra, eSection.categories))
            {
                control = GetControl(item as VirtualObject_Category, specificData);
                // Null means a category subtype that GetControl does not map; the item then gets
                // no control.
                if (control == null)
                    return null;
                control.AutoSize = true;
                control.DeleteEvent = deleteEvent;
                // Returns early, so no SetInfo and no DataSource are set here; the property
                // control holds the item in Tag and gets specificData.
                return control;
            }
            else if (item is VirtualObject_Room)
            {
                control = GetControl(item as VirtualObject_Room);
                if (control == null)
                    return null;
                control.AutoSize = true;
                control.DeleteEvent = deleteEvent;
                return control;
            }

            // Only the default, item, home and area paths reach this point. The header's
            // DeleteEvent wins over the deleteEvent argument.
            control.SetInfo(editInfo);
            if (controlHeader != null)
                control.DeleteEvent = controlHeader.DeleteEvent;
            else
                control.DeleteEvent = deleteEvent;

            control.DataSource = (EvvaRio.Data.PolymerElement)item;

            return control;
        }

        /// <summary>
        /// Does the same dispatch as the overload above but takes no specificData, so category
        /// controls get null. When the container is a ContainerItemsV, it also turns on its grid
        /// and sets a 1-pixel bottom item margin. It does not add the new control to the container.
        /// </summary>
        public static Control CreateItem(BaseDataGUI item, ScrollableControl container, Info editInfo, Control parentForm = null, Header controlHeader = null, EventHandler deleteEvent = null, object extra = null)
        {
            ContainerBase control = new GooglePolymer.Controls.Item();
            ContainerItemsV test = container as ContainerItemsV;
            if (test != null)
            {
                test.ItemShowGrid = true;
                test.ItemMargin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            }

            if (item is VirtualObject_Item)
            {
                control = GetControl(item as VirtualObject_Item, parentForm);
            }
            else if (item is VirtualObject_Home_Item)
            {
                control = GetControl(item as VirtualObject_Home_Item, deleteEvent);
                control.AutoSize = true;
            }
            else if (item is VirtualObject_Area_Item)
            {
                control = GetControl(item as VirtualObject_Area_Item, deleteEvent);
                control.AutoSize = true;
            }
            else if (item is VirtualObject_Category && object.Equals(extra, eSection.categories))
            {
                control = GetControl(item as VirtualObject_Category, null);
                if (control == null)
                    return null;
                control.AutoSize = true;
                if (test != null)
                    test.ItemShowGrid = true;
                control.DeleteEvent = deleteEvent;
                return control;
            }
            else if (item is VirtualObject_Room)
            {
                control = GetControl(item as VirtualObject_Room);
                if (control == null)
                    return null;
                control.AutoSize = true;
                control.DeleteEvent = deleteEvent;
                return control;
            }
            control.SetInfo(editInfo);
            if (controlHeader != null)
                control.DeleteEvent = controlHeader.DeleteEvent;
            else
                control.DeleteEvent = deleteEvent;

            control.DataSource = (EvvaRio.Data.PolymerElement)item;

            return control;
        }

        #endregion

        public static ContainerBase GetControl(VirtualObject_Button item)
        {
            ContainerBase control = new GooglePolymer.Controls.Button();
            // Converts through BaseDataGUI to reach the PolymerElement type that DataSource
            // expects.
            control.DataSource = (EvvaRio.Data.PolymerElement)(BaseDataGUI)item;
            return control; 
        }

        /// <summary>
        /// Returns an empty ItemContainerStatic; CreateItem supplies its info and data source.
        /// </summary>
        public static ContainerBase GetControl(VirtualObject_Item item, Control ParentForm)
        {
            ItemContainerStatic control = new ItemContainerStatic();
            return control;
        }

        /// <summary>
        /// Maps a category subtype to its property control, checking in the order shown. Presence
        /// and Alarm both get an ItemPropertyPresence. Any other subtype returns null.
        /// </summary>
        public static ContainerBase GetControl(VirtualObject_Category item, SpecificData specificData = null)
        {
            if (item is VirtualObject_Category_Temperature)
                return new ItemPropertyTemperature() { SpecificData = specificData, Tag = item };
            else if (item is VirtualObject_Category_Current)
                return new ItemPropertyCurrent() { SpecificData = specificData, Tag = item};
            else if (item is VirtualObject_Category_Luminosity)
                return new ItemPropertyLuminosity() { SpecificData = specificData, Tag = item };
            else if (item is VirtualObject_Category_Presence)
                return new ItemPropertyPresence() { SpecificData = specificData, Tag = item };
            else if (item is VirtualObject_Category_Alarm)
                return new ItemPropertyPresence() { SpecificData = specificData, Tag = item };
            else
                return null;
        }

        /// <summary>
        /// The data source and the delete handler go to the inner SubItemSmall placed in
        /// PanelExtra. CreateItem later also sets DataSource on the outer ItemContainer.
        /// </summary>
        public static ContainerBase GetControl(VirtualObject_Home_Item item, EventHandler OnDeleteEvent)
        {
            EvvaRio.CustomControls.Panel.ItemContainer control = new EvvaRio.CustomControls.Panel.ItemContainer();
            SubItemSmall ctr = new SubItemSmall();
            ctr.DataSource = (EvvaRio.Data.PolymerElement)(BaseDataGUI)item;
            control.PanelExtra = ctr;
            ctr.DeleteEventExtra = OnDeleteEvent;
          
            return control; 
        }

        /// <summary>
        /// Builds the same control as the home-item overload, for area items.
        /// </summary>
        public static ContainerBase GetControl(VirtualObject_Area_Item item, EventHandler OnDeleteEvent)
        {
            EvvaRio.CustomControls.Panel.ItemContainer control = new EvvaRio.CustomControls.Panel.ItemContainer();
            SubItemSmall ctr = new SubItemSmall();
            ctr.DataSource = (EvvaRio.Data.PolymerElement)(BaseDataGUI)item;
            ctr.DeleteEventExtra = OnDeleteEvent;
            control.PanelExtra = ctr;
            return control; 
        }

        /// <summary>
        /// Room controls get their DataSource here because CreateItem returns before its shared
        /// assignments on this path.
        /// </summary>
        public static ContainerBase GetControl(VirtualObject_Room item)
        {
            ContainerBase control = new GooglePolymer.Controls.Item();
            control.DataSource = (EvvaRio.Data.PolymerElement)(BaseDataGUI)item;
            return control;
        }

        #region CreateGraphControlTrigger

        /// <summary>
        /// Sorts args by runtime type. Strings become Labels and bools become AreasFill, each kept
        /// in order. Any other non-null object becomes Tag, and the last one wins; nulls are
        /// skipped. For example, ("On", true, "Off", false, obj) gives Labels ["On","Off"],
        /// AreasFill [true,false] and Tag obj. The two arrays are filled independently, so their
        /// lengths can differ.
        /// </summary>
        public static Control CreateGraphControlTrigger(params object [] args)
        {
            GraphControlTrigger control = new GraphControlTrigger();
            control.Padding = new Padding(10, 10, 10, 20);
            control.ColorLine = Global.Instance.GetColorStyle();
            control.ColorArea = Color.Aqua;
            control.ForeColor = Global.Instance.GetColorStyle();
            control.Cursor = System.Windows.Forms.Cursors.Hand;
            // Uses a fixed 125x75 size with 20 pixels of bottom padding.
            control.Size = new Size(125, 75);


            List<string> labels = new List<string>();
            List<bool> boolAreasFill = new List<bool>();
            foreach (object arg in args)
            {
                if (arg is string)
                    labels.Add(arg.ToString());

                else if (arg is bool)
                    boolAreasFill.Add((bool)arg);
                else if (arg != null)
                    control.Tag = arg;
            }

            control.Labels = labels.ToArray();
            control.AreasFill = boolAreasFill.ToArray();

            return control;
        }

        #endregion

        #region others

        /// <summary>
        /// When a child with a matching data-source Tag exists, that child is refreshed and item is
        /// not added. Items that are not ContainerBase, or that have a null DataSource, are always
        /// added.
        /// </summary>
        public static void Add(ContainerItemsV container, Control item)
        {
            ContainerBase control = GetControl(container, item);
            if (control == null)
                container.Controls.Add(item as Control);
            else
                control.RefreshGUI();
        }

        #endregion

        #region Private

        /// <summary>
        /// Returns null when controlCreate has no data source to compare. Otherwise returns the
        /// first child whose DataSource.Tag equals that of controlCreate by the == operator.
        /// </summary>
        private static ContainerBase GetControl(ContainerItemsV container, Control controlCreate)
        {
            if (!(controlCreate is ContainerBase))
                return null;

            if ((controlCreate as ContainerBase).DataSource == null)
                return null;

            foreach (Control control in container.Controls)
            {
                // Children without a data source are skipped, so a null DataSource never leads to
                // a Tag read.
                if (control is ContainerBase && (control as ContainerBase).DataSource != null && (control as ContainerBase).DataSource.Tag == (controlCreate as ContainerBase).DataSource.Tag)
                {
                    return control as ContainerBase;
                }
            }
            return null;
        }

        #endregion
    }
}
