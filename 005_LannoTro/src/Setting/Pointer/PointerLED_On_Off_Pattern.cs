/*
 * Pointer for a module's LED on/off pattern table, laid out like the command pointer: N and N0 are
 * one byte each, and DataN0 takes the full list from module.LedOnOffPatterns. Validation checks
 * Pattern_2 entries only.
 */
using System;

using ObvaRo.Tools;
using ObvaRo.Data;
using ObvaRo.Data.Project;

using DataSourceChange;

using LannoTro.Base;
using LannoTro.Data;

namespace LannoTro.Setting.Pointer
{
    public class PointerLED_On_Off_Pattern : PointerBase
    {
        public enum eSubPointer
        {
            N,
            N0,
            DataN0,
        }

        public PointerLED_On_Off_Pattern() : base()
        {
            SubPointers.Add(new SubPointer(eSubPointer.N.ToString(), 1));
            SubPointers.Add(new SubPointer(eSubPointer.N0.ToString(), 1));
            // Size 0 makes SubPointer.Set copy the whole list instead of a fixed count.
            SubPointers.Add(new SubPointer(eSubPointer.DataN0.ToString(), 0));
        }

        protected override void OnInitialize(ObvaRo.Data.IProject prj, Module module)
        {
            SubPointers[(int)eSubPointer.N].Set(module.LedOnOffPatterns.GetN());
            SubPointers[(int)eSubPointer.N0].Set(module.LedOnOffPatterns.GetN0());
            SubPointers[(int)eSubPointer.DataN0].Set(module.LedOnOffPatterns.GetDataN0());
        }

        protected override void OnCheckIsValid()
        {
            foreach (LedOnOffPattern item in m_module.LedOnOffPatterns)
            {
                int index = m_module.LedOnOffPatterns.IndexOf(item);

                // Only Pattern_2 needs a VariableCodeSource; patterns of every other type pass
                // without checks. The message targets the module and the LedOnOffPattern form.
                if (item.Type == ObvaRo.Enum.eTypePattern.Pattern_2)
                {
                    if (item.VariableCodeSource == null)
                    {
                        RaiseEvent(eContextCompiler.AddMessage, string.Format("Module: \"{0}\", LedOnOffPattern [{1}], VariableCode not defined", m_module.Desc, item.Desc), IconType.Error, new object[] { m_module, TypeForm.LedOnOffPattern });
                    }
                }
            }
        }
    }
}
