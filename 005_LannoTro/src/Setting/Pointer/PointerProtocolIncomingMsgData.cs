/*
 * Pointer for a module's incoming protocol variables that carry data. The constructor registers
 * five sub-pointers named after eSubPointer. OnInitialize copies the N, N0 and N1 values and the
 * two data values from the module's VariablesIncomingData into them. OnCheckIsValid raises a
 * compiler error message for every incoming variable that has no variable code.
 */
using DataSourceChange.Data;
using ObvaRo.Data;
using ObvaRo.Data.Project;
using System;


namespace LannoTro.Setting.Pointer
{
    public class PointerProtocolIncomingMsgData : PointerBase
    {
        public enum eSubPointer
        {
            N,
            N0,
            N1,
            DataN0,
            DataN1,
        }

        public PointerProtocolIncomingMsgData()
        {
            // Added in eSubPointer order because OnInitialize indexes SubPointers by the enum cast
            // to int, which holds only if these are its first five entries.
            SubPointers.Add(new SubPointer(eSubPointer.N.ToString(),1));
            SubPointers.Add(new SubPointer(eSubPointer.N0.ToString(), 1));
            SubPointers.Add(new SubPointer(eSubPointer.N1.ToString(), 1));
            SubPointers.Add(new SubPointer(eSubPointer.DataN0.ToString(), 0));
            SubPointers.Add(new SubPointer(eSubPointer.DataN1.ToString(), 0));
        }

        protected override void OnInitialize(IProject prj, Module module)
        {
            SubPointers[(int)eSubPointer.N].Set(module.VariablesIncomingData.GetN());
            SubPointers[(int)eSubPointer.N0].Set(module.VariablesIncomingData.GetN0());
            SubPointers[(int)eSubPointer.N1].Set(module.VariablesIncomingData.GetN1());
            SubPointers[(int)eSubPointer.DataN0].Set(module.VariablesIncomingData.GetDataN0());
            SubPointers[(int)eSubPointer.DataN1].Set(module.VariablesIncomingData.GetDataN1());
        }


        protected override void OnCheckIsValid()
        {
            foreach (var item in m_module.VariablesIncomingData)
            {
                if (item.VariableCode == null)
                {
                    // One error is raised per variable with no VariableCode, and none otherwise.
                    // The index comes from IndexOf, so an undefined third variable reports index =
                    // 2. The module and TypeForm.Incoming_Data are passed as arguments.
                    RaiseEvent((DataSourceChange.Data.Context)LannoTro.Data.eContextCompiler.AddMessage, String.Format("Module: \"{0}\", VaririableIncoming index = {1} not defined", m_module.Desc, m_module.VariablesIncomingData.IndexOf(item)), LannoTro.Base.IconType.Error, new object[] { m_module, LannoTro.Data.TypeForm.Incoming_Data });
                }
            }
        }
    }    
}
