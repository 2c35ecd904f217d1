/*
 * Pointer for one general output, chosen by the 1-based index kept by PointerGeneral. Its
 * variable-length Data sub-pointer takes that output's data, and validation reports an output
 * whose high data driver has an invalid type.
 */
using System;
using System.Linq;

using ObvaRo.Tools;
using ObvaRo.Data;
using ObvaRo.Data.Project;

using DataSourceChange;

using LannoTro.Base;
using LannoTro.Data;

namespace LannoTro.Setting.Pointer
{
    public class PointerGeneralOutput : PointerGeneral
    {
        public enum eSubPointer
        {
            Data,
        }

        public PointerGeneralOutput(int index) : base(index)
        {
            SubPointers.Add(new SubPointer(eSubPointer.Data.ToString(), 0));
        }

        protected override void OnInitialize(ObvaRo.Data.IProject prj, Module module)
        {
            // Index 3 reads OutputsGeneral entry 2; an index past Count skips initialization and
            // leaves Data as constructed.
            if (m_index > m_module.OutputsGeneral.Count)
            {
                return;
            }

            SubPointers[(int)eSubPointer.Data].Set(module.OutputsGeneral.GetData(m_index - 1));
        }

        protected override void OnCheckIsValid()
        {
            if (m_index > m_module.OutputsGeneral.Count)
            {
                return;
            }

            GeneralOutput output = m_module.OutputsGeneral[m_index - 1];

            GeneralOutput item = output;
            int index = m_module.OutputsGeneral.IndexOf(item);

            // Outputs with no DataDriverHigh.Type are skipped without a message; only a type that
            // is set but invalid is reported.
            if (item.DataDriverHigh.Type == null)
            {
                return;
            }

            if (!item.DataDriverHigh.Type.IsValid())
            {
                RaiseEvent(eContextCompiler.AddMessage, string.Format("Module: \"{0}\", Outputs General index = {1} variable not defined", m_module.Desc, index + 1), IconType.Error, m_module);
            }
        }
    }
}
