/*
 * Maps a module's propositions to five sub-pointers and checks every operand of every proposition
 * for an unresolved variable. The constructor registers N, N0, N1, DataN0 and DataN1 in enum
 * order, and OnInitialize sets each one from the matching Propositions getter. OnCheckIsValid
 * raises one error per Variable_Code operand whose variable value is null, targeting the module
 * and the Proposition form.
 */
using System;
using LannoTro.Base;
using LannoTro.Data;

namespace LannoTro.Setting.Pointer
{
    public class PointerProposition : PointerBase
    {
        public enum eSubPointer
        {
            N,
            N0,
            N1,
            DataN0,
            DataN1
        }

        public PointerProposition()
        {
            // The order must match the enum, since OnInitialize reads SubPointers at the enum's
            // integer index.
            SubPointers.Add(new SubPointer(eSubPointer.N.ToString(), 1));
            SubPointers.Add(new SubPointer(eSubPointer.N0.ToString(), 1));
            SubPointers.Add(new SubPointer(eSubPointer.N1.ToString(), 1));
            SubPointers.Add(new SubPointer(eSubPointer.DataN0.ToString(), 0));
            SubPointers.Add(new SubPointer(eSubPointer.DataN1.ToString(), 0));
        }


        protected override void OnInitialize(ObvaRo.Data.IProject prj, ObvaRo.Data.Project.Module module)
        {
            SubPointers[(int)eSubPointer.N].Set(module.Propositions.GetN());
            SubPointers[(int)eSubPointer.N0].Set(module.Propositions.GetN0());
            SubPointers[(int)eSubPointer.N1].Set(module.Propositions.GetN1());
            SubPointers[(int)eSubPointer.DataN0].Set(module.Propositions.GetDataN0());
            SubPointers[(int)eSubPointer.DataN1].Set(module.Propositions.GetDataN1());
        }


        protected override void OnCheckIsValid()
        {
            // Controllo se esistono variabili con indice <> da 0 ma non definite
            foreach ( var proposition in m_module.Propositions)
            {
                int indexProp = m_module.Propositions.IndexOf(proposition);

                foreach (var operando in proposition.OperandoList)
                {
                    // The message reports the operand's position from IndexOf; for example, the
                    // third operand of proposition P1 gives "Proposition [P1], Operando index 2
                    // not defined". IndexOf returns the first equal entry, so a repeated operand
                    // reports the earlier position.
                    int indexOperando = proposition.OperandoList.IndexOf(operando);
                    if ( operando.Type == ObvaRo.Enum.eTypeOperando.Variable_Code)
                    {
                        var variable = operando.GetVariableValue();
                        if (variable == null)
                            RaiseEvent(
                                 eContextCompiler.AddMessage
                                 , string.Format("Module: \"{0}\", Proposition [{1}], Operando index {2} not defined", m_module.Desc, proposition.Desc, indexOperando)
                                 , IconType.Error
                                 , new object[] { m_module, TypeForm.Proposition }
                             );
                    }
                }
            }       
        }        
    }
}
