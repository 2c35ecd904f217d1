/*
 * Models one physical input channel built from a low driver and a high driver. Parent,
 * SetVariableTypeID and ApplyTemplate copy the owning module into both drivers' Module, and the
 * driver getters set each driver's Parent back to this input the first time it is missing.
 * ToByteArray, comparison, validation and ID replacement each pass through to both drivers, while
 * IsCompatible checks a virtual object's channels against the module's inputs.
 */
using System;
using ObvaRo.Interface;
using ObvaRo.Data.Base_Class;
using ObvaRo.Tools;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace ObvaRo.Data.Project
{

    [Serializable]
    public class PhysicalInput : Physical, IDataList
    {

        public PhysicalInput()
        {
        }

        /// <summary>
        /// Setting the parent also pushes it into both drivers as their Module; going through the
        /// driver getters also gives them this input as Parent when that is missing.
        /// </summary>
        public override object Parent
        {
            get
            {

                return base.Parent;

            }
            set
            {
                base.Parent = value;
                this.DataDriverLow.Module = value;
                this.DataDriverHigh.Module = value;
            }
        }

        public override string Desc
        {
            get
            {
                // A blank description falls back to entry 0 of the physical definition table, so
                // Desc is never returned empty from here.
                if (string.IsNullOrEmpty(base.Desc)) return ObvaRo.Enum.Tables.PhysicalDefine.GetValue(0);
                return base.Desc;
            }
            set
            {
                base.Desc = value;
            }
        }

        public override DataDriverClassType DriverLow { get { return this.DataDriverLow.Class; } }

        public override DataDriverVaribleType DriverHigh { get { return this.DataDriverHigh.Type; } }

        /// <summary>
        /// A driver assigned through the setter or created by Clear gets its Parent set on its
        /// first read through DataDriverLow; it gets no Module until Parent, SetVariableTypeID or
        /// ApplyTemplate sets one.
        /// </summary>
        DriverLow_Inputs m_dataDriverLow = new DriverLow_Inputs();
        public DriverLow_Inputs DataDriverLow { 
            
            get 
            {

                if (this.m_dataDriverLow.Parent == null) this.m_dataDriverLow.Parent = this;

                return this.m_dataDriverLow; 

            } 
            
            set { this.m_dataDriverLow = value; } 
        
        }

        DriverHigh_Inputs m_dataDriverHigh = new DriverHigh_Inputs();
        public DriverHigh_Inputs DataDriverHigh { 
            
            get 
            {

                if (this.m_dataDriverHigh.Parent == null) this.m_dataDriverHigh.Parent = this;

                return this.m_dataDriverHigh;

            } 
            
            set { this.m_dataDriverHigh = value; }         
        
        }

        /// <summary>
        /// The new drivers start unbound and must be rebound through Parent or SetVariableTypeID
        /// before their Module can be used.
        /// </summary>
        public override void Clear()
        {

            base.Clear();
            this.m_dataDriverLow = new DriverLow_Inputs();
            this.m_dataDriverHigh = new DriverHigh_Inputs();

        }

        /// <summary>
        /// The layout is the low driver's bytes first, then the high driver's bytes; a reader has
        /// to follow the same order.
        /// </summary>
        public override List<byte> ToByteArray()
        {

            List<byte> list = new List<byte>();
            list.AddRange(this.DataDriverLow.ToByteArray());
            list.AddRange(this.DataDriverHigh.ToByteArray());
            return list;

        }

        /// <summary>
        /// Adds the high driver type's items of the requested kind to those that the base returns.
        /// </summary>
        public override BaseDataList GetItems(ObvaRo.Enum.eItem type)
        {

            BaseDataList list = base.GetItems(type);

            list.AddRange(this.DataDriverHigh.Type.GetItems(type), true);

            return list;

        }

        /// <summary>
        /// Gives 0 only when the base data, Used and both drivers all match, and -1 otherwise.
        /// </summary>
        protected override int OnCompareTo(object obj)
        {

            if (base.OnCompareTo(obj) != 0) return -1;

            PhysicalInput item = obj as PhysicalInput;

            if (item.Used != this.Used) return -1;

            if (item.DataDriverLow.CompareTo(this.DataDriverLow) != 0) return -1;
            if (item.DataDriverHigh.CompareTo(this.DataDriverHigh) != 0) return -1;

            return 0;

        }

        /// <summary>
        /// The order matters: the base records the new type first, then both drivers receive the
        /// module, and only then does Initialize run, so initialization can see the module.
        /// </summary>
        public override void SetVariableTypeID(Guid id)
        {

            base.SetVariableTypeID(id);

            this.DataDriverLow.Module = this.Parent;
            this.DataDriverHigh.Module = this.Parent;

            this.DataDriverLow.Initialize();
            this.DataDriverHigh.Initialize();

        }

        /// <summary>
        /// physical must be a PhysicalInput. The drivers that SetVariableTypeID initialized are
        /// then replaced by clones of the template's drivers, so the two inputs share no driver
        /// objects, and the clones are rebound to this input and its module.
        /// </summary>
        public override void ApplyTemplate(Physical physical)
        {

            PhysicalInput item = physical as PhysicalInput;

            this.SetVariableTypeID(item.VariableTypeID);

            m_dataDriverLow = SharedMethods.CloneObject<DriverLow_Inputs>(item.DataDriverLow);
            m_dataDriverLow.Parent = this;
            m_dataDriverLow.Module = this.Parent;

            m_dataDriverHigh = SharedMethods.CloneObject<DriverHigh_Inputs>(item.DataDriverHigh);
            m_dataDriverHigh.Parent = this;
            m_dataDriverHigh.Module = this.Parent;

        }

        /// <summary>
        /// Incompatible when the object is not physical or has more channels than the module has
        /// inputs. Otherwise it needs input channels, each with a type code the owner supports.
        /// </summary>
        public override bool IsCompatible(ObjectVirtual data)
        {

            if (data.Type != ObvaRo.Enum.eObjectType.Physical) return false;

            BaseDataList ll = data.GetChannelList();

            // A virtual object with more channels than the module has inputs can never be mapped.
            if (Module.Inputs.Count < ll.Count) return false;

            // Channels that are not PhysicalInput are skipped, but at least one input channel must
            // be present or the result is false.
            bool found = false;
            foreach (BaseData item in ll)
            {

                if (item is PhysicalInput)
                {

                    var p = item as PhysicalInput;

                    if (!this.Module.Owner.Input.HasItems(p.VariableTypeRef.Code)) return false;
                    found = true;
                                                                
                }

            }

            return found;

        }

        public override VariableCode GetVariableCode()
        {
            return DataDriverHigh.GetVariableCode();
        }

        /// <summary>
        /// Uses the fields directly, so validation does not bind Parent on the drivers.
        /// </summary>
        public override void Validate()
        {

            m_dataDriverLow.Validate();
            m_dataDriverHigh.Validate();

        }

        public override void ReplaceSubItemID(Dictionary<Guid, Guid> listID)
        {

            // An empty input has no driver references worth remapping.
            if (this.IsEmpty()) return;

            this.DataDriverLow.Class.ReplaceSubItemID(listID);
            this.DataDriverHigh.Type.ReplaceSubItemID(listID);

        }

    }

}
