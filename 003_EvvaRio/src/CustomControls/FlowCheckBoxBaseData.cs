/*
 * Shows a BaseDataList as a top-down, wrapping column of check boxes and writes each box's state
 * back to its item's Checked flag. Initialiaze replaces all boxes, labelling them with Desc or
 * ToString, and sets m_manual meanwhile so building does not raise ValueChanged. Later clicks
 * update the item and raise ValueChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data;
using MetroFramework.Controls;
using MetroFramework;

namespace EvvaRio.CustomControls
{
    public class FlowCheckBoxBaseData : MetroFlowLayoutPanel
    {
        #region Event
        public event EventHandler ValueChanged;

        public void OnValueChanged()
        {
            if (ValueChanged == null)
                return;
            // Raised with null event arguments.
            ValueChanged(this, null);
        }
        #endregion

        public FlowCheckBoxBaseData()
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                return;
            // The layout is set only at run time; the designer keeps the defaults.
            FlowDirection = FlowDirection.TopDown;
            WrapContents = true;
        }

        
        bool m_useToString;
        bool m_manual;
        public void Initialiaze(BaseDataList list, bool useToString = false)
        {
            m_useToString = useToString;
            Controls.Clear();
            m_manual = true;
            foreach (BaseData z in list)
                AddElement(z);
            m_manual = false;
        }

        protected void AddElement(BaseData item)
        {
            MetroCheckBox e = new MetroCheckBox();
            e.StyleManager = StyleManager;
            e.AutoSize = true;
            e.Checked = item.Checked;
            e.CheckedChanged += Control_CheckedChanged;
            // The Tag keeps the source item so that the handler can write the new state back to
            // it.
            e.Tag = item;
            if (m_useToString)
                e.Text = item.ToString();
            else
                e.Text = item.Desc;
            Controls.Add(e);
        }

        private void Control_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;
            MetroCheckBox a = sender as MetroCheckBox;
            BaseData b = a.Tag as BaseData;
            b.Checked = a.Checked;
            OnValueChanged();
        }
    }
}
