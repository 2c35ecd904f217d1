/*
 * An output channel built from a low-level and a high-level driver data object. Each driver gets
 * this channel as Parent on first read through its property, and gets the owning module as Module
 * whenever this channel's Parent is set. Serialisation writes the low driver's bytes, then the
 * high driver's. Comparison, clearing, template application, driver alignment and ID replacement
 * all act on both drivers. Commands are gathered from the parent module by matching each command's
 * LoadID to this channel's ID.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using ObvaRo.Tools;
using ObvaRo.Enum;
using ObvaRo.Typicals;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project.Wizard;
using ObvaRo.Interface;

namespace ObvaRo.Data.Project
{
    [Serializable]
    public class GeneralOutput : General, IChannelOutput
    {
        private DriverLow_Outputs m_dataDriverLow = new DriverLow_Outputs();
        private DriverHigh_Outputs m_dataDriverHigh = new DriverHigh_Outputs();

        public override object Parent
        {
            get
            {
                return base.Parent;
            }
            // The new module is pushed to both drivers. Going through the properties also gives
            // them this channel as Parent if they had none.
            set
            {
                base.Parent = value;
                DataDriverLow.Module = value;
                DataDriverHigh.Module = value;
            }
        }

        public GeneralOutput()
        {
        }

        public override string Desc
        {
            get
            {
                // A null or empty stored description falls back to the text that PhysicalDefine
                // gives for TypicalGeneral.Control.
                if (string.IsNullOrEmpty(base.Desc))
                {
                    return Enum.Tables.PhysicalDefine.GetValue(Typicals.TypicalGeneral.Control);
                }
                else
                    return base.Desc;
            }
            set
            {
                base.Desc = value;
            }
        }

        public override DataDriverClassType DriverLow
        {
            get
            {
                return this.DataDriverLow.Class;
            }
        }

        public override DataDriverVaribleType DriverHigh
        {
            get
            {
                return this.DataDriverHigh.Type;
            }
        }

        /// <summary>
        /// Drivers assigned through the setter, or created in Clear, get their Parent fixed up here
        /// on the next read.
        /// </summary>
        public DriverLow_Outputs DataDriverLow
        {
            get
            {
                if(m_dataDriverLow.Parent == null)
                    m_dataDriverLow.Parent = this;
                return m_dataDriverLow;
            }
            set
            {
                m_dataDriverLow = value;
            }
        }

        public DriverHigh_Outputs DataDriverHigh
        {
            get
            {
                if(m_dataDriverHigh.Parent == null)
                    m_dataDriverHigh.Parent = this;
                return m_dataDriverHigh;
            }
            set
            {
                m_dataDriverHigh = value;
            }
        }

        /// <summary>
        /// A new Commands list is built on every read and holds the module's commands whose LoadID
        /// equals this ID. Without a Module parent the list is empty.
        /// </summary>
        public Commands Commands
        {
            get
            { 
                Commands commands = new Commands();
                Module module = Parent as Module;
                if (module != null)
                {
                    foreach (Command command in module.Commands)
                        if (command.LoadID == ID)
                            commands.Add(command, false);
                }
                return commands;
            }
        }

        #region IClear Members

        /// <summary>
        /// The new drivers get Parent on their next read through the properties. Module is set only
        /// by the Parent setter or by ApplyTemplate.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            m_dataDriverLow = new DriverLow_Outputs();
            m_dataDriverHigh = new DriverHigh_Outputs();
        }

        #endregion

        #region IBaseData Members

        /// <summary>
        /// Low driver bytes come first, then high driver bytes. Readers of this stream depend on
        /// that order.
        /// </summary>
        public override List<byte> ToByteArray()
        {
            List<byte> value = new List<byte>();

            value.AddRange(DataDriverLow.ToByteArray());
            value.AddRange(DataDriverHigh.ToByteArray());
            return value;
        }

        /// <summary>
        /// Adds the high driver type's items of the requested kind to the base list.
        /// </summary>
        public override BaseDataList GetItems(eItem type)
        {
            BaseDataList list = base.GetItems(type);
            list.AddRange(DataDriverHigh.Type.GetItems(type),true);
            return list;
        }

        /// <summary>
        /// Checks, in order, the base fields, Used, the low driver and the high driver. The first
        /// mismatch returns -1.
        /// </summary>
        protected override int OnCompareTo(object obj)
        {
            if (base.OnCompareTo(obj) != 0)
                return -1;

            GeneralOutput output = obj as GeneralOutput;
            
            if (output.Used != this.Used)
                return -1;
            if (output.DataDriverLow.CompareTo(this.DataDriverLow) != 0)
                return -1;
            if (output.DataDriverHigh.CompareTo(this.DataDriverHigh) != 0)
                return -1;

            return 0;
        }
        #endregion

        /// <summary>
        /// The base stores the new type ID first, so both drivers are re-initialised afterwards.
        /// </summary>
        public override void SetVariableTypeID(Guid id)
        {
            base.SetVariableTypeID(id);
            DataDriverLow.Initialize();
            DataDriverHigh.Initialize();
        }

        /// <summary>
        /// The template must be a GeneralOutput. SetVariableTypeID re-initialises the drivers, and
        /// they are then replaced by clones of the template's drivers. The clones need Parent and
        /// Module re-pointed at this channel and its module. The high driver's pattern list is then
        /// cleared.
        /// </summary>
        public override void ApplyTemplate(General physical)
        {
            GeneralOutput lamp = physical as GeneralOutput;
            this.SetVariableTypeID(lamp.VariableTypeID);
            m_dataDriverLow = ObvaRo.Tools.SharedMethods.CloneObject<DriverLow_Outputs>(lamp.DataDriverLow);
            m_dataDriverLow.Parent = this;
            m_dataDriverLow.Module = this.Parent;
            m_dataDriverHigh = ObvaRo.Tools.SharedMethods.CloneObject<DriverHigh_Outputs>(lamp.DataDriverHigh);
            m_dataDriverHigh.Parent = this;
            m_dataDriverHigh.Module = this.Parent;
            m_dataDriverHigh.ClearPatternList();
        }

        /// <summary>
        /// Returns false when the module has fewer general outputs than the virtual object has
        /// channels of any kind: 3 channels against 2 outputs gives false. Every general-output
        /// channel's variable code must be listed in the owner's OutputGeneral. The result is true
        /// only if at least one such channel exists.
        /// </summary>
        public override bool IsCompatible(ObjectVirtual data)
        {        
        
            BaseDataList channels = data.GetChannelList();
            
            if (this.Module.OutputsGeneral.Count < channels.Count)
                return false;
            
            bool found = false;
            foreach (BaseData baseData in channels)
            {
                if (baseData is GeneralOutput)
                {
                    GeneralOutput output = baseData as GeneralOutput;
                    // Every general output of the virtual object must be supported.
                    if (!this.Module.Owner.OutputGeneral.HasItems(output.VariableTypeRef.Code))
                        return false;
                    found = true;
                }
            }

            return found;
        }

        #region IDriverHigh Members
        public override VariableCode GetVariableCode()
        {
            return this.DataDriverHigh.GetVariableCode();
        }

        /// <summary>
        /// Aligns the low driver first, then the high driver, against the same list.
        /// </summary>
        public void AlingDriver(ArrayList list)
        {
            DataDriverLow.AlingDriver(list);
            DataDriverHigh.AlingDriver(list);
        }
        #endregion



        public override void ReplaceSubItemID(Dictionary<Guid, Guid> listID)
        {
            // An empty channel has no driver IDs to remap.
            if (IsEmpty())
                return;
            this.DataDriverLow.Class.ReplaceSubItemID(listID);
            this.DataDriverHigh.Type.ReplaceSubItemID(listID);
        }

        #region IChannelOutput Members

        /// <summary>
        /// Casts the high driver type's numeric Type directly to the enum.
        /// </summary>
        public eOutputVariableType GetChannelVariableType()
        {
            return (eOutputVariableType)DataDriverHigh.Type.Type;
        }

        public eOutputDriverType GetChannelDriverType()
        {
            return (eOutputDriverType)this.VariableTypeRef.DriverLowType;
        }

        public BaseDataList GetPatternList()
        {
            return this.DataDriverHigh.GetPatternList();
        }

        public int GetPatternPosByID(Guid id)
        {
            return this.DataDriverHigh.GetPatternPosByID(id);
        }
        #endregion
    }
}
