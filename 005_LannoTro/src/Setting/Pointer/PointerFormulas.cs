/*
 * Ties a module's formula list to three named sub-pointers and checks its formulas for undefined
 * variables. The constructor registers N, N0 and DataN0 in enum order, and OnInitialize sets each
 * one from the matching FormulaList getter. OnCheckIsValid raises an error message for each
 * formula operand that names a variable code which does not resolve.
 */
using System;
using LannoTro.Base;
using LannoTro.Data;

namespace LannoTro.Setting.Pointer
{
    public class PointerFormulas : PointerBase
    {
        public enum eSubPointer
        {
            N,
            N0,
            DataN0
        }

        public PointerFormulas()
        {
            // The indexes used in OnInitialize assume these three sit at positions 0, 1 and 2 in
            // enum order (N, N0, DataN0), so the Add order must follow the enum.
            SubPointers.Add(new SubPointer(eSubPointer.N.ToString(), 1));
            SubPointers.Add(new SubPointer(eSubPointer.N0.ToString(), 1));
            SubPointers.Add(new SubPointer(eSubPointer.DataN0.ToString(), 0));
        }


        protected override void OnInitialize(ObvaRo.Data.IProject prj, ObvaRo.Data.Project.Module module)
        {
            SubPointers[(int)eSubPointer.N].Set(module.FormulaList.GetN());
            SubPointers[(int)eSubPointer.N0].Set(module.FormulaList.GetN0());            
            SubPointers[(int)eSubPointer.DataN0].Set(module.FormulaList.GetDataN0());
        }


        protected override void OnCheckIsValid()
        {
            // Controllo se esistono variabili con indice <> da 0 ma non definite
            foreach ( var formula in m_module.FormulaList)
            {
                int indexProp = m_module.FormulaList.IndexOf(formula);

                // Only Variable_Code operands are checked. Alpha and Beta are tested separately,
                // so one formula can raise two errors, each carrying the module and the Formulas
                // form as targets.
                if ( formula.Alpha.Type == ObvaRo.Enum.eTypeOperando.Variable_Code)
                {
                    var variable = formula.Alpha.GetVariableValue();
                    if (variable == null)
                        RaiseEvent(
                             eContextCompiler.AddMessage
                             , string.Format("Module: \"{0}\", Formula [{1}], Alpha not defined", m_module.Desc, formula.Desc)
                             , IconType.Error
                             , new object[] { m_module, TypeForm.Formulas }
                         );
                }

                if (formula.Beta.Type == ObvaRo.Enum.eTypeOperando.Variable_Code)
                {
                    var variable = formula.Beta.GetVariableValue();
                    if (variable == null)
                        RaiseEvent(
                             eContextCompiler.AddMessage
                             , string.Format("Module: \"{0}\", Formula [{1}], Beta not defined", m_module.Desc, formula.Desc)
                             , IconType.Error
                             , new object[] { m_module, TypeForm.Formulas }
                         );
                }
            }       
        }
    }
}
