/*
 * Draws one item row as a bitmap built by GooglePolym.CreateItem from DataSource's icon, name,
 * description and a value summary, and turns left clicks into either a button action or an edit.
 * When DataSource.Tag holds a VirtualObject_Item, GetInfoValue and EditForm switch on the same
 * object type. On/off kinds show a bool and toggle in place. Dimmer, shade and timer kinds show
 * text and open a SubItemField, and RGB lights show a color and open a SubItemLightRGB. Each edit
 * path that changes something ends in OnChangeValue, which repaints and raises the save event, and
 * ShowEditValue gates both display and editing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DataSourceChange;
using ObvaRo.Data;
using ObvaRo.Data.UserInterfaceWeb;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using ObvaRo.Enum;
using GooglePolymer;
using GooglePolymer.Base;
using GooglePolymer.Interface;
using Language;
using Language.Data;
using Language.Interface;
using GooglePolym= GooglePolymer.Designer.GooglePolymerPaint;

namespace EvvaRio.CustomControls.Panel
{
    public class ItemContainerStatic : ContainerBase
    {
        /// <summary>
        /// Button strip drawn inside the item bitmap and hit-tested on click; the constructor gives
        /// it one Delete button at size 16.
        /// </summary>
        private GooglePolymer.Designer.GooglePolymerPaint.Buttons m_buttons = new GooglePolymer.Designer.GooglePolymerPaint.Buttons();

        public ItemContainerStatic()
        {
            InitializeComponent();
            Cursor = Cursors.Hand;
            m_buttons.Add(GooglePolymer.eImage.Delete);
            m_buttons.Size = 16;

            this.DoubleBuffered = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Binds the Delete button to OnDeleteEvent on each paint, before m_buttons is handed
            // to CreateItem, so that m_buttons.Click in OnMouseClick has a handler to route to.
            m_buttons.AddEvent(eImage.Delete, OnDeleteEvent);
            var value = this.GetInfoValue();
            Rectangle rectangle = new Rectangle(0, 0, 0, 0);
            Bitmap item;
            item =  GooglePolym.CreateItem(Width, DataSource.Icon, DataSource.Name, Color.Black,
                DataSource.Description, Color.Gray, Color.White, true, value, m_buttons);

            rectangle.Size = item.Size;
            // Places the bitmap at X 0 and centers it vertically: with the designer height 48 and
            // a 40-pixel bitmap, Y is 24 - 20 = 4.
            rectangle.Y = Height / 2 - rectangle.Height / 2;
            e.Graphics.DrawImage(item, rectangle);
            // The bitmap is rebuilt on every paint, so it is disposed right after drawing.
            item.Dispose();
            // Separator along the top edge, starting 2 pixels in from the left and ending 4 pixels
            // before the right edge.
            e.Graphics.DrawLine(Pens.LightGray, 2, 0, Width - 4, 0);
        }

        /// <summary>
        /// Returns the value shown in the row, whose runtime type depends on the object type: a
        /// Color, a percent or seconds string, or a bool. It returns null when Tag is not an item,
        /// when ShowEditValue is false, or when the type has no case.
        /// </summary>
        private object GetInfoValue()
        {
            VirtualObject_Item itemGUI = DataSource.Tag as VirtualObject_Item;

            if (itemGUI == null)
            {
                return null;
            }
            if (ShowEditValue == false)
            {
                return null;
            }
            switch (itemGUI.Data.Type)
            {
                case eTypeObject.Light_RGB: return (Color)itemGUI.GetValue(eValue.rgb, Color.White);
                case eTypeObject.Light_Dimmer: return string.Format("{0}%", itemGUI.GetValue(eValue.intensity, 0));
                case eTypeObject.Shade: return string.Format("{0}%", itemGUI.GetValue(eValue.percentuage, 0));
                case eTypeObject.Light_OnOff:
                case eTypeObject.Motor_Fan:
                case eTypeObject.Boiler:
                case eTypeObject.Oven:
                case eTypeObject.Irrigation:
                case eTypeObject.Fan:
                case eTypeObject.Power_Plug:
                case eTypeObject.AcusticSiren:
                case eTypeObject.Virtual_Load:
                case eTypeObject.Alarm: return (bool)itemGUI.GetValue(eValue.status, false);
                // Constant caption, not read from any item value.
                case eTypeObject.Lock: return "Unlock";
                // The stored delay is divided by 1000 for display: a stored 2500 gives 2.5, which
                // Convert.ToInt32 rounds to even, so the row shows "2 sec.".
                case eTypeObject.Timer: return string.Format("{0} sec.", ConvertIn(itemGUI.GetValue(eValue.delay, 0)));
                default: return null;
            }

        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Only the left button acts, and a hit on a strip button runs that button's action
            // instead of opening the editor.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            if (m_buttons.IsClinkOnButton(e.Location))
            {
                m_buttons.Click(e.Location);
                return;
            }
            EditForm();
        }

        private void OnChangeValue()
        {
            this.Invalidate();
            RaiseEventSave();
        }

        /// <summary>
        /// Opens the editor that fits the item type, placed at this control, or toggles status
        /// directly for on/off kinds. Types with no case, such as Lock, leave control null and
        /// return without saving.
        /// </summary>
        public void EditForm()
        {
            VirtualObject_Item itemGUI = DataSource.Tag as VirtualObject_Item;

            if (itemGUI == null)
            {
                return;
            }
            if (ShowEditValue == false)
            {
                return;
            }
            System.Windows.Forms.Control control = null;
            switch (itemGUI.Data.Type)
            {
                case eTypeObject.Light_Dimmer:
                    control = new EvvaRio.CustomControls.Panel.SubItemField("Intensity", "%", eValue.intensity, 0, 0, 100);
                    break;
                case eTypeObject.Light_RGB:
                    control = new EvvaRio.CustomControls.Panel.SubItemLightRGB();
                    control.MinimumSize = new Size(200, 0);
                    break;
                case eTypeObject.Shade:
                    control = new EvvaRio.CustomControls.Panel.SubItemField("Percentuage", "%", eValue.percentuage, 0, 0, 100);
                    break;
                case eTypeObject.Light_OnOff:
                case eTypeObject.Motor_Fan:
                case eTypeObject.Boiler:
                case eTypeObject.Oven:
                case eTypeObject.Irrigation:
                case eTypeObject.Fan:
                case eTypeObject.Power_Plug:
                case eTypeObject.AcusticSiren:
                case eTypeObject.Virtual_Load:
                case eTypeObject.Alarm:
                    // No editor opens here: status flips in place and is saved at once.
                    itemGUI.ToggleValue(eValue.status);
                    OnChangeValue(); 
                    return;

                case eTypeObject.Timer:
                    // The range comes from the global delay settings, and ConvertIn and ConvertOut
                    // let the field show seconds while the item keeps a value 1000 times larger;
                    // typing 5 stores 5000.
                    control = new EvvaRio.CustomControls.Panel.SubItemField("Time", "sec", eValue.delay, 0, (int)Default.Min, (int)Default.Max, ConvertIn, ConvertOut);
                    break;
            }
            if (control == null)
            {
                return;
            }
            ((EvvaRio.CustomControls.UserInterfaceWeb.SubItem)control).DataSource = (BaseDataGUI)itemGUI;
            // Screen rectangle of this control, used to place the editor.
            var rect = RectangleToScreen(ClientRectangle);
            Global.Instance.ShowFormField(this, control, rect);
            // Runs once ShowFormField returns, repainting with the new value and raising save.
            OnChangeValue(); 
        }

        public Object_Timer Default
        {
            get { return Global.Instance.VirtualObjectsSettings.Delay; }
        }

        public int ConvertIn(object value)
        {
            decimal data = Convert.ToDecimal(value);
            return Convert.ToInt32(decimal.Divide(data, new decimal(1000)));
        }

        public object ConvertOut(int value)
        {
            return Convert.ToInt32(value * 1000);
        }

        /// <summary>
        /// Timer items are always shown and editable, other items follow Info.ShowValue, and a Tag
        /// that is not a VirtualObject_Item gives false.
        /// </summary>
        public bool ShowEditValue
        {
            get
            {
                VirtualObject_Item itemGUI = DataSource.Tag as VirtualObject_Item;
                if (itemGUI == null)
                {
                    return false;
                }
                if (itemGUI.Data.Type == eTypeObject.Timer)
                {
                    return true;
                }
                return this.Info.ShowValue;
            }
        }
        #region InitializeComponent

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ItemStatic
            // 
            this.Name = "ItemStatic";
            this.Size = new System.Drawing.Size(233, 48);
            this.ResumeLayout(false);

        }


        #endregion
    }
}
