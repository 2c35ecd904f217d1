/*
 * Links protocol and bus entries to variable codes by Guid. ProtocolVariableCode stores only a
 * variable's ID and resolves the variable through its module when asked. VariableCodeOnBus wraps
 * an outgoing variable and takes its ID and description from that variable. VariableCodeOnBusList
 * collects these wrappers, skips duplicates, and removes them by variable ID.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Data.Project;
using ObvaRo.Data.Base_Class;
using ObvaRo.Enum;

namespace ObvaRo.Data
{
    [Serializable]
    public class ProtocolVariableCode : BaseDataWithModule
    {
        public virtual VariableCode VariableCode
        {
            get
            {
                // Without a module there is nowhere to resolve the ID, so the result is null.
                if (Module == null)
                    return null;

                return Module.Variables.GetElementByID(VariableCodeID);
            }
        }
        private Guid m_variableCodeID = Guid.Empty;
        public virtual Guid VariableCodeID
        {
            get { return m_variableCodeID; }
            set
            {
                m_variableCodeID = value;
            }
        }

        public override string Desc
        {
            get
            {
                // During compilation the stored description is used without resolving the
                // variable. Otherwise the linked variable's description takes precedence.
                if (ProjectManager.InCompilation)
                    return base.Desc;
                if (this.VariableCode != null)
                    return this.VariableCode.Desc;

                return base.Desc;
            }
            set
            {
                base.Desc = value;
            }
        }
        /// <summary>
        /// Guid.Empty is the marker for "no variable linked".
        /// </summary>
        public bool IsEmpty()
        {
            return (m_variableCodeID == Guid.Empty);
        }
        protected override int OnCompareTo(object obj)
        {
            // The base comparison runs first; the two entries are then equal only when they point
            // to the same variable ID.
            if (base.OnCompareTo(obj) == -1)
                return -1;

            ProtocolVariableCode pvc = obj as ProtocolVariableCode;

            if (VariableCodeID == pvc.VariableCodeID)
                return 0;

            return -1;
        }
    }

    [Serializable]
    public class VariableCodeOnBus : BaseData
    {
        private VariableCodeOutgoing m_variable = new VariableCodeOutgoing();
        public override string Desc
        {
            get
            {
                // Built from the wrapped variable and its module, for example "Speed (Motor)". A
                // value passed to the setter is never shown by this getter.
                return string.Format("{0} ({1})", Variable.Desc, Variable.Module.Desc);
            }
            set
            {
                base.Desc = value;
            }
        }
        public override Guid ID
        {
            get
            {
                // The ID always comes from the wrapped variable, so a value written through the
                // setter is not returned here.
                return Variable.ID;
            }
            set
            {
                base.ID = value;
            }
        }

        public VariableCodeOutgoing Variable
        {
            get { return m_variable; }
            set { m_variable = value; }
        }
    }
    [Serializable]
    public class VariableCodeOnBusList : MyBaseDataList<VariableCodeOnBus>
    {
        public void Add(Module module)
        {
            foreach (VariableCodeOutgoing vvcOut in module.VariablesOutgoing)
            {
                // Outgoing entries whose variable cannot be resolved are skipped entirely.
                if (vvcOut.VariableCode == null)
                    continue;

                VariableCodeOnBus vcob = new VariableCodeOnBus();
                vcob.Variable = vvcOut;

                bool bFind = false;
                foreach (VariableCodeOnBus vob in this)
                    if (vob.Variable.Module == vvcOut.VariableCode.Module &&
                        vob.Variable.VariableCodeID == vvcOut.VariableCodeID)
                    {
                        bFind = true;
                        break;
                    }

                if (!bFind)
                    Add(vcob, false);
            }
        }
        public void Add(VariableCodeOutgoing item)
        {
            // Entries with no linked variable are ignored.
            if (item.VariableCodeID == Guid.Empty)
                return;

            VariableCodeOnBus bonBus = new VariableCodeOnBus();
            bonBus.Variable = item;

            // This overload treats any entry with the same variable ID as a duplicate, whatever
            // its module.
            VariableCodeOnBus gitem = GetItem(item);
            if (gitem == null)
                Add(bonBus, false);
        }
        private VariableCodeOnBus GetItem(VariableCodeOutgoing item)
        {
            foreach (VariableCodeOnBus vc in this)
            {
                if (vc.Variable.VariableCodeID == item.VariableCodeID)
                    return vc;
            }
            return null;
        }
        /// <summary>
        /// Removes the first entry with the item's variable ID, and does nothing when none is
        /// found.
        /// </summary>
        public void Remove(VariableCodeOutgoing item)
        {
            VariableCodeOnBus gitem = GetItem(item);
            if (gitem == null)
                return;

            base.Remove(gitem);
        }

    }

}
