/*
 * Pointer for a module's command table. Its three sub-pointers, in enum order N, N0 and DataN0,
 * are filled from module.Commands on initialization. OnCheckIsValid raises an error message for
 * every command that lacks a condition or a pattern.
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
    public class PointerCommand : PointerBase
    {
        public enum eSubPointer
        {
            N,
            N0,
            DataN0,
        }

        public PointerCommand() : base()
        {
            SubPointers.Add(new SubPointer(eSubPointer.N.ToString(), 1));
            SubPointers.Add(new SubPointer(eSubPointer.N0.ToString(), 1));
            // NByte 0 makes SubPointer.Set replace the data with the whole list, so DataN0 takes
            // whatever length GetDataN0 returns.
            SubPointers.Add(new SubPointer(eSubPointer.DataN0.ToString(), 0));
        }

        protected override void OnInitialize(ObvaRo.Data.IProject prj, Module module)
        {
            SubPointers[(int)eSubPointer.N].Set(module.Commands.GetN());
            SubPointers[(int)eSubPointer.N0].Set(module.Commands.GetN0());
            SubPointers[(int)eSubPointer.DataN0].Set(module.Commands.GetDataN0());
        }

        protected override void OnCheckIsValid()
        {
            foreach (Command item in m_module.Commands)
            {
                int index = m_module.Commands.IndexOf(item);

                // -1 marks an unset index. The two checks are independent, so one command can
                // raise two messages. Error messages raised here set
                // SettingsManager.CompilerWithError through its AddMessage listener.
                if (item.IndexCondition == -1)
                {
                    RaiseEvent(eContextCompiler.AddMessage, string.Format("Module: \"{0}\", Command [{1}], condition not defined", m_module.Desc, item.Desc), IconType.Error, new object[] { m_module, TypeForm.Command });
                }

                if (item.IndexPattern == -1)
                {
                    RaiseEvent(eContextCompiler.AddMessage, string.Format("Module: \"{0}\", Command [{1}], pattern not defined", m_module.Desc, item.Desc), IconType.Error, new object[] { m_module, TypeForm.Command });
                }
            }
        }
    }
}
