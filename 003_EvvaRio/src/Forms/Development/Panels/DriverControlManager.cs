/*
 * Caches driver panels and switches which ones are shown for a channel. Low panels are keyed by
 * physical type and variable class; high panels are keyed by physical type plus variable code and
 * driver type. Calls are expected in the order Initialize, SelectDriver, then Show. SelectDriver
 * picks the current pair, and Show adds new panels to their containers and makes only the current
 * pair visible. A panel is created on first request and reused on every later one.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using MetroFramework.Components;
using RendaLia;
using System.Reflection;
using MetroFramework.Controls;
using ObvaRo.Enum;
using ObvaRo.Data.Project;
using ObvaRo.Interface;

namespace EvvaRio.Forms.Development.Panels
{
    public class DriverControlManager
    {
       

        #region Public

        public void Initialize(MetroStyleManager styleManager, EventHandler eventValueChanged)
        {
            // These are applied to each panel when it is first added to a container. Controls
            // added before this call keep a null handler and style.
            m_styleManger = styleManager;
            m_eventValueChanged = eventValueChanged;
        }

        /// <summary>
        /// Setting either property replaces the whole cache. Assigning null makes the next lookup
        /// throw.
        /// </summary>
        public Dictionary<int, Dictionary<int, DriverCtrl>>  DriverLowCtrl { get { return m_driverLowCtrl; } set { m_driverLowCtrl =value; } }
        public Dictionary<int, Dictionary<int, DriverCtrl>>  DriverHighCtrl { get { return m_driverHighCtrl; } set { m_driverHighCtrl = value; } }

        public DriverCtrl GetControlDriverLow(int keyType, int keyClass)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The inner dictionary is created lazily for each physical type.
            if (!DriverLowCtrl.ContainsKey(keyType))
            {
                DriverLowCtrl.Add(keyType, new Dictionary<int, DriverCtrl>());
            }
            if (!DriverLowCtrl[keyType].ContainsKey(keyClass))
            {
                DriverCtrl obj = DriverCtrl.GetControl((ePhysical)keyType, (eClassType)keyClass);
                if (obj != null)
                {
                    obj.SelectLanguage();
                }
                // A null result is cached too, so later calls for the same key return null without
                // retrying creation.
                DriverLowCtrl[keyType].Add(keyClass, obj);
            }
            Cursor.Current = Cursors.Default;

            return DriverLowCtrl[keyType][keyClass];
        }

        /// <summary>
        /// Keyed by variable code and driver type rather than class, so each driver type gets its
        /// own panel.
        /// </summary>
        public DriverCtrl GetControlDriverHigh(int keyType, int keyVar, byte driverType)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Packs the variable code above an 8-bit driver type. For example, keyVar 5 with
            // driverType 2 gives 5<<8|2 = 1282. Keys stay distinct while keyVar fits in 23 bits.
            int key = (keyVar << 8) | driverType;
            if (!DriverHighCtrl.ContainsKey(keyType))
            {
                DriverHighCtrl.Add(keyType, new Dictionary<int, DriverCtrl>());
            }
            if (!DriverHighCtrl[keyType].ContainsKey(key))
            {
                DriverCtrl obj = DriverCtrl.GetControl((ePhysical)keyType, keyVar, driverType);
                obj.SelectLanguage();
                DriverHighCtrl[keyType].Add(key, obj);
            }
            Cursor.Current = Cursors.Default;

            return DriverHighCtrl[keyType][key];
        }

        public void SelectDriver(IChannel channel)
        {
            // The value stays -1 when the channel is none of the three types, and -1 is then used
            // as a dictionary key.
            ePhysical typekey = (ePhysical)(-1);

            if (channel is PhysicalInput)
			{
				typekey = ePhysical.Input;
			}else if (channel is PhysicalOutput)
			{
				typekey = ePhysical.Output;			
			}else if (channel is GeneralOutput)
			{
				typekey =  ePhysical.Output_General;
			}

            int keytype = (int)typekey;
            int keyclass = (int)channel.VariableTypeRef.ClassType;
            m_currentControlLow = GetControlDriverLow(keytype, keyclass);
            // A null low panel is allowed: it is simply not bound, and Show later hides the
            // previous one.
            if (m_currentControlLow != null)
            {
                m_currentControlLow.SetElement(channel, channel.Module);
            }

            int keyvar = channel.VariableTypeRef.Code;
            byte typedriver = channel.VariableTypeRef.DriverLowType;

                // The high panel is always looked up and bound.
                m_currentControlHigh = GetControlDriverHigh(keytype, keyvar, typedriver);
                m_currentControlHigh.SetElement(channel,channel.Module);
        }

        public void Show(Control containerLow, Control containerHigh)
        {
            // Suspending layout lets the adds and visibility changes lay out once, at
            // ResumeLayout.
            containerLow.SuspendLayout();
            containerHigh.SuspendLayout();

            UpDateControlCollection(containerLow, m_currentControlLow);
            if (m_lastControlLow != m_currentControlLow)
            {
                if (m_lastControlLow != null)
                {
                    m_lastControlLow.Visible = false;
                }
                // The assignment inside the condition updates the last-shown panel even when it
                // becomes null, so no low panel is left visible.
                if ((m_lastControlLow = m_currentControlLow) != null)
                {
                        m_lastControlLow.Visible = true;
                }
            }

            UpDateControlCollection(containerHigh, m_currentControlHigh);
            if (m_lastControlHigh != m_currentControlHigh)
            {
                // On the first call, this hides the placeholder instance from the field
                // initializer. That placeholder is never in a container.
                m_lastControlHigh.Visible = false;
                m_lastControlHigh = m_currentControlHigh;
                m_lastControlHigh.Visible = true;
            }
            
            containerLow.ResumeLayout();
            containerHigh.ResumeLayout();
        }

        #endregion Public

        #region Private

        private void UpDateControlCollection(Control container, DriverCtrl control)
        {
            // Skipping controls already in the container means the handler is subscribed once per
            // panel, not on every Show.
            if (control == null)
            {
                return;
            }
            if (container.Controls.Contains(control))
            {
                return;
            }
            control.ValueChanged += m_eventValueChanged;
            control.StyleManager = m_styleManger;
            container.Controls.Add(control);
            control.Dock = DockStyle.Top;
            // Added panels start hidden and dock to the top. Show then makes only the current one
            // visible.
            control.Visible = false;
        }

        #endregion Private

        #region Members

        Dictionary<int, Dictionary<int, DriverCtrl>> m_driverLowCtrl = new Dictionary<int, Dictionary<int, DriverCtrl>>();
        Dictionary<int, Dictionary<int, DriverCtrl>> m_driverHighCtrl = new Dictionary<int, Dictionary<int, DriverCtrl>>();
        MetroStyleManager m_styleManger;
        EventHandler m_eventValueChanged;

        /// <summary>
        /// The fields start as placeholder DriverCtrl instances rather than null, so the first Show
        /// has a non-null last-shown panel to compare against and hide.
        /// </summary>
        private DriverCtrl m_lastControlLow = new DriverCtrl();
        private DriverCtrl m_lastControlHigh = new DriverCtrl();
        private DriverCtrl m_currentControlLow = new DriverCtrl();
        private DriverCtrl m_currentControlHigh = new DriverCtrl();

        #endregion Members

        
    }
}
