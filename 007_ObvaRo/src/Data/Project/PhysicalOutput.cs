using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;
using ObvaRo.Data.Configuration;
using ObvaRo.Enum;
using ObvaRo.Tools;
using ObvaRo.Data.Base_Class;
using static ObvaRo.Enum.Tables;


namespace ObvaRo.Data.Project
{
    /// <summary>
    /// PhysicalOutput
    /// </summary>
    [Serializable]
    public partial class PhysicalOutput : Physical , ObvaRo.Interface.IChannelOutput
    {
        /// <summary>
        /// The drivers are kept in step with Parent. Their Module is set here, and their Parent is
        /// set lazily in the getters.
        /// </summary>
        private DriverLow_Outputs m_dataDriverLow = new DriverLow_Outputs();
        private DriverHigh_Outputs m_dataDriverHigh = new DriverHigh_Outputs();
        #region Override Proprieta

        public override object Parent
        {
            get
            {
                return base.Parent;
            }
            set
            {
                base.Parent = value;
                DataDriverLow.Module = value;
                DataDriverHigh.Module = value;
            }
        }
        
        public override string Desc
        {
            get
            {
                // A null or empty description falls back to the default output name, so Desc is
                // never empty for an output.
                if (string.IsNullOrEmpty(base.Desc))
                    return PhysicalDefine.GetValue(1);
                return base.Desc;
            }
            set
            {
                base.Desc = value;
            }
        }
       
        /// <summary>
        /// torna la classe del driver low-level del canale
        /// </summary>
        public override DataDriverClassType DriverLow
        {
            get
            {
                return DataDriverLow.Class;
            }
        }

        /// <summary>
        /// torna il tipo del driver user-level del canale
        /// </summary>
        public override DataDriverVaribleType DriverHigh
        {
            get
            {
                return DataDriverHigh.Type;
            }
        }

        /// <summary>
        /// Driver a basso livello dell'uscita
        /// </summary>
        public DriverLow_Outputs DataDriverLow
        {
            get
            {
                if (m_dataDriverLow.Parent == null)
                    m_dataDriverLow.Parent = this;
                return m_dataDriverLow;
            }
            set { m_dataDriverLow = value; }
        }

        /// <summary>
        /// Driver alto livello dell'uscita
        /// </summary>
        public DriverHigh_Outputs DataDriverHigh
        {
            get
            {
                if (m_dataDriverHigh.Parent == null)
                    m_dataDriverHigh.Parent = this;
                return m_dataDriverHigh;
            }
            set { m_dataDriverHigh = value; }
        }

        /// <summary>
        /// Lista dei comandi su questa uscita by reference..
        /// </summary>
        public Commands Commands
        {
            // Built fresh on each read from the parent module's commands whose LoadID is this
            // channel. Adding to the result does not change the module.
            get
            {
                Commands commands = new ObvaRo.Data.Project.Commands();

                Module module  = Parent as Module;

                if (module != null)
                    foreach (Command item in module.Commands)
                    {
                        if (item.LoadID == ID)
                            commands.Add(item, false);
                    }

                return commands;
            }
        }

        #endregion

        #region Override Metodi
        
        /// <summary>
        /// Replaces the drivers with new ones whose Parent and Module are not set. The getters
        /// restore Parent, but Module stays unset until Parent is assigned again.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            m_dataDriverLow = new DriverLow_Outputs();
            m_dataDriverHigh = new DriverHigh_Outputs();
        }
        /// <summary>
        /// Low driver bytes come first, then high driver bytes; the byte layout depends on this
        /// order.
        /// </summary>
        public override List<byte> ToByteArray()
        {
            List<Byte> data = new List<byte>();
            data.AddRange(DataDriverLow.ToByteArray());
            data.AddRange(DataDriverHigh.ToByteArray());
            return data;
        }
        public override BaseDataList GetItems(eItem type)
        {
            BaseDataList list = base.GetItems(type);
            list.AddRange(DataDriverHigh.Type.GetItems(type),true);
            return list;
        }

        protected override int OnCompareTo(object obj)
        {
            if (base.OnCompareTo(obj) != 0)
                return -1;
           
            PhysicalOutput other = obj as PhysicalOutput;
            if (other.Used == Used 
                && other.DataDriverLow.CompareTo(DataDriverLow) == 0 
                && other.DataDriverHigh.CompareTo(DataDriverHigh) == 0)
                return 0;
           
            return -1;
        }

        /// <summary>
        /// Changing the variable type reinitializes both drivers.
        /// </summary>
        public override void SetVariableTypeID(Guid id)
        {
            base.SetVariableTypeID(id);

            DataDriverLow.Initialize();
            DataDriverHigh.Initialize();
        }
        /// <summary>
        /// SetVariableTypeID runs first and resets the drivers; the cloned drivers then overwrite
        /// them. Reversing this order would wipe the copied drivers. The source must be a
        /// PhysicalOutput.
        /// </summary>
        public override void ApplyTemplate(Physical physical)
        {
            PhysicalOutput inputChannel = (physical as PhysicalOutput);

            // Copio il tipo di variabile..(che resettera tutto il resto)
            SetVariableTypeID(inputChannel.VariableTypeID);
            
            // Copio quello che interessa..(senza reset)

            // Driver low
            this.m_dataDriverLow = ObvaRo.Tools.SharedMethods.CloneObject<DriverLow_Outputs>(inputChannel.DataDriverLow);
           
            // E il suo parent e' questo..
            this.m_dataDriverLow.Parent = this;
            // The cloned drivers must point to this channel and its module, not to the source.
            this.m_dataDriverLow.Module = this.Parent;

            // Driver High..
            this.m_dataDriverHigh = ObvaRo.Tools.SharedMethods.CloneObject<DriverHigh_Outputs>(inputChannel.DataDriverHigh);

            // E il suo parent e' questo..
            this.m_dataDriverHigh.Parent = this;
            this.m_dataDriverHigh.Module = this.Parent;
            // Resetto solo i pattern..(canale virtuale..)
            this.m_dataDriverHigh.ClearPatternList();
        }
        /// <summary>
        /// Needs a physical object with no more channels than this module has outputs. True when it
        /// has output channels and the module type's outputs support the variable code of each.
        /// </summary>
        public override bool IsCompatible(ObjectVirtual data)
        {
            if (data.Type != eObjectType.Physical)
                return false;

            BaseDataList baseDataList = data.GetChannelList();

            if (Module.Outputs.Count < baseDataList.Count)
                return false;

            bool found = false;
            foreach (BaseData item in baseDataList)
            {
                if (item is PhysicalOutput)
                {
                    PhysicalOutput modulechannel = item as PhysicalOutput;
                    if (!Module.Owner.Output.HasItems(modulechannel.VariableTypeRef.Code))
                        return false;
                    found = true;
                }
            }
            return found;
        }
        public override VariableCode GetVariableCode()
        {
            return this.DataDriverHigh.GetVariableCode();
        }
        #endregion

        #region IValue

        // Allinea i driver in funzione dei canali "reali" in ingresso..
        public void AlingDriver(ArrayList list)
        {
            this.DataDriverLow.AlingDriver(list);
            this.DataDriverHigh.AlingDriver(list);
        }

        public override void ReplaceSubItemID(Dictionary<Guid, Guid> listID)
        {
            // Empty channels keep their IDs unchanged.
            if (IsEmpty()) return;
            DataDriverLow.Class.ReplaceSubItemID(listID);
            DataDriverHigh.Type.ReplaceSubItemID(listID);
        }


        #endregion

        #region Membri di IChannel

        public PhysicalOutput()
        {
        }

        #endregion

        #region IChannelOutput Membri di

        /// <summary>
        /// Torna il tipo di variabile sull'uscita
        /// </summary>
        /// <returns></returns>
        public eOutputVariableType GetChannelVariableType()
        {
            return (eOutputVariableType)this.DataDriverHigh.Type.Type;
            
        }

        /// <summary>
        /// Torna il tipo di drive sull'uscita
        /// </summary>
        public eOutputDriverType GetChannelDriverType()
        {
            return (eOutputDriverType)VariableTypeRef.DriverLowType;
        }

        /// <summary>
        /// Torna la lista dei pattern per il canale
        /// </summary>
        /// <returns></returns>
        public BaseDataList GetPatternList()
        {
            return this.DataDriverHigh.GetPatternList();
        }

        /// <summary>
        /// Torna la posizione di un pattern dato il suo ID
        /// </summary>
        /// <param name="id">ID del pattern</param>
        /// <returns></returns>
        public Int32 GetPatternPosByID(Guid id)
        {
            return this.DataDriverHigh.GetPatternPosByID(id);
        }
        #endregion
    }

    /// <summary>
    /// Uscita acquisita di un comando
    /// </summary>
    [Serializable]
    public class OutputCommanded : BaseData
    {
        #region Attributi

        private PhysicalOutput m_output;
        private Command m_command;
        private BaseData m_pattern;

        #endregion

        #region proprieta

        /// <summary>
        /// Canale in uscita acquisito
        /// </summary>
        public PhysicalOutput Output
        {
            get { return m_output; }
            set { m_output = value; }
        }

        /// <summary>
        /// Comando by reference
        /// </summary>
        public Command Command
        {
            get { return m_command; }
            set { m_command = value; }
        }

        /// <summary>
        /// Costruttore
        /// </summary>
        public OutputCommanded(PhysicalOutput output, Command command)
        {
            // The pattern is resolved once, here; changing Command.PatternID later does not update
            // Pattern.
            m_output = output;
            m_command = command;
            m_pattern = m_output.DataDriverHigh.GetPatternByID(m_command.PatternID);
        }

        /// <summary>
        /// Pattern from code command
        /// </summary>
        public BaseData Pattern
        {
            get { return m_pattern; }
            set { m_pattern = value; }
        }
        #endregion

        /// <summary>
        /// Throws if Pattern is null.
        /// </summary>
        public override string ToString()
        {
            return Pattern.ToString();
        }
    }
}
