/*
 * Maps a module's outgoing variables to five sub-pointers and checks that each outgoing entry
 * refers to a variable of the module. The constructor registers the sub-pointers in enum order to
 * suit the index-based Set calls in OnInitialize. OnCheckIsValid raises an error for every entry
 * whose VariableCodeID is not contained in the module's Variables.
 */
using System;
using LannoTro.Base;
using LannoTro.Data;
using ObvaRo.Data.Project;
using ObvaRo.Data;

namespace LannoTro.Setting.Pointer
{
    public class PointerProtocolOutgoingVar : PointerBase
    {
        public enum eSubPointer
        {
            N,
            N0,
            N1,
            DataN0,
            DataN1
        }

        public PointerProtocolOutgoingVar()
        {
            SubPointers.Add(new SubPointer(eSubPointer.N.ToString(), 1));
            SubPointers.Add(new SubPointer(eSubPointer.N0.ToString(), 1));
            SubPointers.Add(new SubPointer(eSubPointer.N1.ToString(), 1));
            SubPointers.Add(new SubPointer(eSubPointer.DataN0.ToString(), 0));
            SubPointers.Add(new SubPointer(eSubPointer.DataN1.ToString(), 0));
        }
        protected override void OnInitialize(ObvaRo.Data.IProject prj, ObvaRo.Data.Project.Module module)
        {
            SubPointers[(int)eSubPointer.N].Set(module.VariablesOutgoing.GetN());
            SubPointers[(int)eSubPointer.N0].Set(module.VariablesOutgoing.GetN0());
            SubPointers[(int)eSubPointer.N1].Set(module.VariablesOutgoing.GetN1());
            SubPointers[(int)eSubPointer.DataN0].Set(module.VariablesOutgoing.GetDataN0());
            SubPointers[(int)eSubPointer.DataN1].Set(module.VariablesOutgoing.GetDataN1());
        }

        protected override void OnCheckIsValid()
        {
            foreach (var outgoing in m_module.VariablesOutgoing)
            {
                // The error names the entry by its position in VariablesOutgoing, so the first
                // entry reads index = 0, and it targets the module and the Outgoing form.
                if (!m_module.Variables.Contains(outgoing.VariableCodeID))
                {
                    RaiseEvent(
                        eContextCompiler.AddMessage
                        , string.Format("Module: \"{0}\", VaririableOutgoing index = {1} not defined", m_module.Desc, m_module.VariablesOutgoing.IndexOf(outgoing))
                        , IconType.Error
                        , new object[] { m_module, TypeForm.Outgoing }
                    );
                }
            }
        }        
    }
}
