/*
 * A pointer for one physical input of a module, chosen by a 1-based index. Initialization copies
 * that input's data into the single Data sub-pointer. The validity check reports an error message
 * when the input's high driver type is set but not valid.
 */
using System;
using System.Linq;
using ObvaRo.Data.Project;
using LannoTro.Base;

namespace LannoTro.Setting.Pointer
{
    public class PointerPhysicalInput : PointerPhysical
    {
        public enum eSubPointer { Data };

        /// <summary>
        /// definizione struttura puntatore
        /// </summary>
        /// <param name="index">indice del puntatore incrementale</param>
        public PointerPhysicalInput(int index)
            : base(index)
        {
            SubPointers.Add(new SubPointer(eSubPointer.Data.ToString(), 0));
        }

        protected override void  OnInitialize(ObvaRo.Data.IProject prj, ObvaRo.Data.Project.Module module)
        {
            //se l'indice è maggiore del contenuto esco
            if (m_index > m_module.Inputs.Count)
                return;

            SubPointers[(int)eSubPointer.Data].Set(module.Inputs.GetData(m_index - 1));
        }

        protected override void  OnCheckIsValid()
        {
            //se l'indice è maggiore del contenuto esco
            if (m_index > m_module.Inputs.Count)
                return;

            PhysicalInput item = m_module.Inputs[m_index - 1];

            // An input with no high driver type is not checked.
            if (item.DataDriverHigh.Type == null)
                return;

            // The reported input number is IndexOf plus one, matching the 1-based pointer index.
            if (!item.DataDriverHigh.Type.IsValid())
                RaiseEvent(LannoTro.Data.eContextCompiler.AddMessage, String.Format("Module: \"{0}\", Inputs index = {1} same variable not defined", m_module.Desc, m_module.Inputs.IndexOf(item)+1), IconType.Error, m_module);
        }
    }
}
