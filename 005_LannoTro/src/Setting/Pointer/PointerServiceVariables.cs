/*
 * Exposes a module's service variables as five named sub-pointers and checks that the module's
 * temporal conditions and estimation motions are complete. OnInitialize copies each
 * service-variable value into the sub-pointer at the position of the matching eSubPointer member.
 * OnCheckIsValid reports an error message for every temporal condition or estimation motion whose
 * variable code is not among the module's variables. It also reports one for every temporal
 * condition whose condition index is -1.
 */
namespace LannoTro.Setting.Pointer
{
    public class PointerServiceVariables : PointerBase
    {
        /// <summary>
        /// Member order matters, because each member's integer value is used as the index into
        /// SubPointers.
        /// </summary>
        public enum eSubPointer
        {
            N, N0, N1, DataN0, DataN1
        }

        public PointerServiceVariables()
        {
            SubPointers.Add(new SubPointer(eSubPointer.N.ToString(), 1));
            SubPointers.Add(new SubPointer(eSubPointer.N0.ToString(), 1));
            SubPointers.Add(new SubPointer(eSubPointer.N1.ToString(), 1));
            SubPointers.Add(new SubPointer(eSubPointer.DataN0.ToString(), 0));
            SubPointers.Add(new SubPointer(eSubPointer.DataN1.ToString(), 0));
        }

        protected override void OnInitialize(ObvaRo.Data.IProject prj, ObvaRo.Data.Project.Module module)
        {
            // The constructor adds the sub-pointers in eSubPointer order; reordering either side
            // shifts every Set onto the wrong sub-pointer.
            SubPointers[(int)eSubPointer.N].Set(module.ServiceVariables.GetN());
            SubPointers[(int)eSubPointer.N0].Set(module.ServiceVariables.GetN0());
            SubPointers[(int)eSubPointer.N1].Set(module.ServiceVariables.GetN1());

            SubPointers[(int)eSubPointer.DataN0].Set(module.ServiceVariables.GetDataN0());
            SubPointers[(int)eSubPointer.DataN1].Set(module.ServiceVariables.GetDataN1());
        }        

        protected override void OnCheckIsValid()
        {
            // A single entry can raise two messages, one for the missing variable and one for the
            // missing condition.
            foreach (ObvaRo.Data.Project.TemporalCondition item in m_module.ServiceVariables.TemporalConditionList)
            {
                if (!m_module.Variables.Contains(item.VariableCodeID))
                {
                    // The reported index comes from IndexOf, which gives the position of the first
                    // matching entry, so equal entries in the list all report the same index.
                    RaiseEvent(Data.eContextCompiler.AddMessage, string.Format("Module: \"{0}\", TemporalConditions index = {1} variable not defined", m_module.Desc, m_module.ServiceVariables.TemporalConditionList.IndexOf(item)), LannoTro.Base.IconType.Error, m_module, new object[] { m_module, Data.TypeForm.TemporalConditions });
                }

                if (item.IndexCondition == -1)
                {
                    RaiseEvent(Data.eContextCompiler.AddMessage, string.Format("Module: \"{0}\", TemporalConditions index = {1} condition not defined", m_module.Desc, m_module.ServiceVariables.TemporalConditionList.IndexOf(item)), LannoTro.Base.IconType.Error, new object[] { m_module, Data.TypeForm.TemporalConditions });
                }
            }

            // Estimation motions are checked only for their variable, since this loop tests no
            // condition index.
            foreach (ObvaRo.Data.Project.EstimationMotion item in m_module.ServiceVariables.EstimationMotionList)
            {
                if (!m_module.Variables.Contains(item.VariableCodeID))
                {
                    RaiseEvent(Data.eContextCompiler.AddMessage, string.Format("Module: \"{0}\", EstimationMotion index = {1} variable not defined", m_module.Desc, m_module.ServiceVariables.EstimationMotionList.IndexOf(item)), LannoTro.Base.IconType.Error, new object[] { m_module, Data.TypeForm.TemporalConditions });
                }
            }
        }
    }
}
