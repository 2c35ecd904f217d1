/*
 * Maps a module's LED patterns to five sub-pointers and validates each pattern according to its
 * type. The constructor registers N, N0, N1, DataN0 and DataN1 in enum order, OnInitialize fills
 * them from the LedPatterns getters, and OnCheckIsValid raises messages for missing settings.
 * Pattern_0 entries are checked for start, stop, step and index M, and Pattern_1 entries for a
 * feedback variable.
 */
using System;
using LannoTro.Base;
using LannoTro.Data;

namespace LannoTro.Setting.Pointer
{
    public class PointerLED_Pattern : PointerBase
    {
        public enum eSubPointer
        {
            N,
            N0,
            N1,
            DataN0,
            DataN1
        }

        public PointerLED_Pattern()
        {
            // OnInitialize reads SubPointers by the enum's integer value, so these five must stay
            // at positions 0 to 4 in this order.
            SubPointers.Add(new SubPointer(eSubPointer.N.ToString(), 1));
            SubPointers.Add(new SubPointer(eSubPointer.N0.ToString(), 1));
            SubPointers.Add(new SubPointer(eSubPointer.N1.ToString(), 1));
            SubPointers.Add(new SubPointer(eSubPointer.DataN0.ToString(), 0));
            SubPointers.Add(new SubPointer(eSubPointer.DataN1.ToString(), 0));
        }


        protected override void OnInitialize(ObvaRo.Data.IProject prj, ObvaRo.Data.Project.Module module)
        {
            SubPointers[(int)eSubPointer.N].Set(module.LedPatterns.GetN());
            SubPointers[(int)eSubPointer.N0].Set(module.LedPatterns.GetN0());
            SubPointers[(int)eSubPointer.N1].Set(module.LedPatterns.GetN1());
            SubPointers[(int)eSubPointer.DataN0].Set(module.LedPatterns.GetDataN0());
            SubPointers[(int)eSubPointer.DataN1].Set(module.LedPatterns.GetDataN1());
        }


        protected override void OnCheckIsValid()
        {
            // Controllo se esistono variabili vuote
            foreach (var item in m_module.LedPatterns)
            {
                int index = m_module.LedPatterns.IndexOf(item);

                // Types other than Pattern_0 and Pattern_1 fall through the switch without any
                // message.
                switch (item.Type)
                {
                    case  ObvaRo.Enum.eTypeLedPattern.Pattern_0:
                        // Start, Stop and Step are tested independently, so one Pattern_0 entry
                        // can raise up to four errors, each targeting the module and the
                        // LedPattern form.
                        if (!item.Start.IsValid())
                            RaiseEvent(
                                 eContextCompiler.AddMessage
                                 , string.Format("Module: \"{0}\", LedPattern [{1}], Start with Variable not defined", m_module.Desc, item.Desc)
                                 , IconType.Error
                                 , new object[] { m_module, TypeForm.LedPattern }
                             );


                        if (!item.Stop.IsValid())
                            RaiseEvent(
                                 eContextCompiler.AddMessage
                                , string.Format("Module: \"{0}\", LedPattern [{1}], Stop with Variable not defined", m_module.Desc, item.Desc)
                                , IconType.Error
                                , new object[] { m_module, TypeForm.LedPattern }
                             );

                        if (!item.Step.IsValid())
                            RaiseEvent(
                                 eContextCompiler.AddMessage
                                , string.Format("Module: \"{0}\", LedPattern [{1}], Step with Variable not defined", m_module.Desc, item.Desc)
                                , IconType.Error
                                , new object[] { m_module, TypeForm.LedPattern }
                             );

                        // Index M is checked only when M is Continue. A value of 255 is then
                        // reported as not defined, while any other value passes.
                        if (item.M == ObvaRo.Enum.ePatternM.Continue)
                        {
                            if (item.IndexM == 255)
                            {
                                RaiseEvent(
                                         eContextCompiler.AddMessage
                                        , string.Format("Module: \"{0}\", LedPattern [{1}], Index M not defined", m_module.Desc, item.Desc)
                                        , IconType.Error
                                        , new object[] { m_module, TypeForm.LedPattern }
                                     );
                            }
                        }
                        break;

                    case ObvaRo.Enum.eTypeLedPattern.Pattern_1:
                        // A null feedback variable is reported as a warning rather than an error,
                        // and this call passes no target objects.
                        if (item.VariableCodeFeedback == null)
                        {
                            RaiseEvent(
                                 eContextCompiler.AddMessage
                                , string.Format("Module: \"{0}\", LedPattern [{1}], VariableCodeFeedback not defined", m_module.Desc, item.Desc)
                                , IconType.Warning
                             );
                        }

              
                        break;
                }
            }
        }
    }
}
