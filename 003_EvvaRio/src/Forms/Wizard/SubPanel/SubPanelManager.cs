/*
 * Picks the wizard sub-panel for a HashtableEx keyed by eTypeTable. A LogicFunction entry chooses
 * between the expression and proposition panels. Otherwise GetType resolves an ObjectVirtual from
 * the table, and its WizardSettings type selects the panel. The panel receives the data and is
 * returned only if it reports itself valid. ControlParent and Editing are static, and Editing
 * reads and writes the PageBase.ItemsEditing flag kept for that parent.
 */
using System;
using System.Windows.Forms;

using ObvaRo.Data;
using ObvaRo.Data.Project;
using EvvaRio.Forms.Wizard.Panel;

namespace EvvaRio.Forms.Wizard.SubPanel
{
    public class SubPanelManager
    {
        public enum eTypeTable { Template, ObjectVirtual, Connection, LogicFunction }

        /// <summary>
        /// Keys are checked in order ObjectVirtual, Template, Connection; with both Template and
        /// Connection present, the template's Data is used.
        /// </summary>
        public static ObjectVirtual.eType GetType(ObvaRo.Tools.HashtableEx data)
        {
            WizardSettings settings = Global.Instance.WizardSettings;
            ObjectVirtual obj = null;

            if (data.Contains(eTypeTable.ObjectVirtual))
                obj = data[eTypeTable.ObjectVirtual] as ObjectVirtual;
            else
                if (data.Contains(eTypeTable.Template))
                {
                    Template template = data[eTypeTable.Template] as Template;
                    obj = template.Data;
                }
                else
                    if (data.Contains(eTypeTable.Connection))
                    {
                        Connection connection = data[eTypeTable.Connection] as Connection;
                        // A connection for everyone is resolved by the connection with no channel;
                        // any other is resolved by its ChannelOut alone.
                        if (connection.IsEveryone()) obj = Global.Instance.Project.WizardManager.GetObjectVirtual(null, connection);
                        else obj = Global.Instance.Project.WizardManager.GetObjectVirtual(connection.ChannelOut, null);
                    }

            // None is returned when no key is present or no object could be resolved.
            if (obj != null) 
                return settings.GetType(obj);


            return ObjectVirtual.eType.None;
        }

        public static Control GetControl(ObvaRo.Tools.HashtableEx data)
        {
            SubPanelBase sub = null;

            // A LogicFunction entry takes priority, so GetType is never consulted when it is
            // present.
            if (data.Contains(eTypeTable.LogicFunction))
            {
                LogicFunction logicFunction = data[eTypeTable.LogicFunction] as LogicFunction;
                if(!logicFunction.IsProposition) sub = new SubPanelLogicFunctionExpression();
                else sub = new SubPanelLogicFunctionProposition();
            }
            else
            {
                ObjectVirtual.eType type = GetType(data);
                if (type == ObjectVirtual.eType.None) return null;


                // Types without a case leave sub null, so the method returns null.
                switch (type)
                {
                    case ObjectVirtual.eType.Variator: sub = new SubPanelVariator(); break;
                    case ObjectVirtual.eType.Input_Generic: sub = new SubPanelInput(); break;
                    case ObjectVirtual.eType.Relay: sub = new SubPanelOnOff(); break;
                    case ObjectVirtual.eType.Shade:
                        // The same Shade type gets the on/off shade panel when a Connection key is
                        // present, and the full shade panel otherwise.
                        if (data.Contains(eTypeTable.Connection))
                            sub = new SubPanelShadeOnOff();
                        else
                            sub = new SubPanelShade(); break;
                    case ObjectVirtual.eType.Dimmer: sub = new SubPanelDimmer(); break;
                    case ObjectVirtual.eType.RGB: sub = new SubPanelRGB(); break;
                    // LEDs switched on and off share the on/off panel.
                    case ObjectVirtual.eType.LedOnOff: sub = new SubPanelOnOff(); break;
                    case ObjectVirtual.eType.Led_like_Relay: sub = new SubPanelOnOff(); break;
                    case ObjectVirtual.eType.DoorLock: sub = new SubPanelDoorLock(); break;
                }
            }

            if (sub != null)
            {
                // Data must be set before IsValid is asked; an invalid panel is dropped and null
                // is returned.
                sub.SetData(data);
                if (sub.IsValid()) return sub;
            }
            return null;
        }


        /// <summary>
        /// Static, so one parent is shared by every caller of Editing.
        /// </summary>
        public static Control ControlParent { get; set; }
        public static bool Editing 
        {
            // Reads false when no parent is set or the parent has no ItemsEditing entry; the
            // setter ignores those cases and never adds an entry.
            get { if (ControlParent == null) return false; if (!PageBase.ItemsEditing.ContainsKey(ControlParent)) return false; return PageBase.ItemsEditing[ControlParent]; }
            set { if (ControlParent == null) return; if (!PageBase.ItemsEditing.ContainsKey(ControlParent)) return; PageBase.ItemsEditing[ControlParent] = value; }
        }
    }
}
