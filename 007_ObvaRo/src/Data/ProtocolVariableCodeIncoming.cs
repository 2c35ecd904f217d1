/*
 * An incoming protocol variable code. It resolves its variable and description by looking up
 * VariableCodeID in the project's bus list, falling back to the ID text or the stored description.
 * VariableCodeTimerID separately names a timer variable inside the owning module. Equality adds a
 * match on the timer ID to the base comparison.
 */
using System;
using ObvaRo.Data.Project;

namespace ObvaRo.Data
{
    [Serializable]
    public class ProtocolVariableCodeIncoming : ProtocolVariableCode
    {
        private object m_extra = null;
        private Guid m_VariableCodeTimerID = Guid.Empty;

        /// <summary>
        /// Looks the ID up in the project-wide bus list. VariableCodeInternal below asks the owning
        /// module instead.
        /// </summary>
        public override VariableCode VariableCode
        {
            get
            {
                VariableCodeOnBus codeOnBus = ProjectManager.Instance.VariableCodeOnBusList.GetElementByID(VariableCodeID);
                if (codeOnBus != null)
                    return codeOnBus.Variable.VariableCode;
                return null;
                
            }
        }

        public VariableCode VariableCodeInternal
        {
            get 
            {
                VariableCode code = Module.GetVariableCodeIncoming(VariableCodeID);
                if (code != null)
                    return code;
                return null;
            }
        }

        public override string Desc
        {
            get
            {
                // During compilation, the ID text is returned without any lookup.
                if (ProjectManager.InCompilation)
                    return VariableCodeID.ToString();

                // A set ID that is missing from the bus list shows as its GUID text. An empty ID
                // falls through to the stored description.
                if (VariableCodeID != Guid.Empty)
                {
                    VariableCodeOnBus codeOnBus = ProjectManager.Instance.VariableCodeOnBusList.GetElementByID(VariableCodeID);
                    if (codeOnBus != null)
                        return codeOnBus.Desc;
                    else
                        return VariableCodeID.ToString();
                }
                return base.Desc;
            }
            set
            {
                base.Desc = value;
            }
        }

        public VariableCode VariableCodeTimer
        {
            get 
            {
                // A code with no module has no timer. Otherwise, an unknown timer ID yields
                // whatever the module lookup returns.
                if (Module == null)
                    return null;
                return Module.Variables.GetElementByID(VariableCodeTimerID);
            }
        }

        public Guid VariableCodeTimerID
        {
            get { return m_VariableCodeTimerID; }
            set { m_VariableCodeTimerID = value; }
        }

        public object Extra
        {
            get { return m_extra; }
            set { m_extra = value; }
        }

        public string DescTimer
        {
            get 
            {
                // Falls back to the base description when no timer variable resolves.
                if (VariableCodeTimer != null)
                    return VariableCodeTimer.Desc;
                else
                    return base.Desc;
            }
            // Writes the same stored description as the Desc setter, so setting either one changes
            // both.
            set
            {
                base.Desc = value;
            }
        }

        /// <summary>
        /// Both the base match and an equal timer ID are needed for 0.
        /// </summary>
        protected override int OnCompareTo(object obj)
        {
            if (base.OnCompareTo(obj) == -1)
                return -1;
            ProtocolVariableCodeIncoming instance = obj as ProtocolVariableCodeIncoming;
            if (this.VariableCodeTimerID != instance.VariableCodeTimerID)
                return -1;
            return 0;
        }
    }
}
