/*
 * Extends the physical output configuration with a third list, Modulate, beside the Analog and
 * Digital lists it inherits from Physical. Lookups, listings, presence checks and comparison ask
 * the base class first and consult Modulate only afterwards, so the base lists take precedence
 * when both could answer. Contains works differently: it scans Analog, Digital and Modulate
 * directly by ID without calling the base.
 */
using System;
using ObvaRo.Enum;
using ObvaRo.Dictionary;
using ObvaRo.Interface;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;

#region Namespace
using System.Xml.Serialization;
using System.Collections.Generic;
#endregion

namespace ObvaRo.Data.Configuration
{
    [Serializable]
    public class Output : Physical, IComparable<Output>
    {
        #region Variable
        private ClassTypeList m_Modulate = new ClassTypeList();
        #endregion

        #region Public property

        #region Modulate

        public ClassTypeList Modulate
        {
            get { return m_Modulate; }
            set { m_Modulate = value; }
        }
        #endregion


        #endregion

        public override ClassTypeList GetClassTypeList(eClassType classType)
        {
            // The base result wins. Modulate is returned only for eClassType.Modulate when the
            // base returned null, and any other type the base does not know still yields null.
            ClassTypeList temp = base.GetClassTypeList(classType);
            if (temp == null)
            {
                switch (classType)
                {
                    case eClassType.Modulate: temp = Modulate; break;
                }
            }

            return temp;
        }
        
        public override Base_Class.BaseData GetItem(Guid id)
        {
            Base_Class.BaseData returnValue = base.GetItem(id);
            if (returnValue != null)
                return returnValue;

            // Reached only when the base found nothing, so an ID present in both places resolves
            // to the base item.
            returnValue = this.Modulate.GetElementByID(id);

            return returnValue;
        }


        #region IComparable<Output> Members

        public int CompareTo(Output other)
        {
            // Equality requires both the inherited state and the Modulate list to match. Any
            // difference yields -1 and never 1, so this gives equality, not an ordering.
            if (base.CompareTo(other) == 0 &&
                 this.Modulate.CompareTo(other.Modulate) == 0)
                return 0;

            return -1;
        }

        #endregion

        public override ClassTypeList GetItems()
        {
            ClassTypeList result = base.GetItems();
            result.AddRange(this.Modulate.GetItems(), false);
            return result;
        }

        public override bool HasItems()
        {
            if(base.HasItems())
                return true;

            // An entry counts only if its variable type reference is set and marked Used. Entries
            // with a null reference are skipped.
            foreach (ClassType type in Modulate)
            {
                if (type.VariableTypeRef != null && type.VariableTypeRef.Used == true)
                    return true;
            }
            return false;
        }

        public override bool HasItems(byte type)
        {
            if(base.HasItems(type))
                return true;

            foreach (ClassType item in this.Modulate)
            {
                // Matches on the variable type's byte code rather than on Used, so an unused type
                // with the right code still counts.
                if (item.VariableTypeRef !=null && item.VariableTypeRef.Code == type)
                    return true;
            }
            return false;
        }
        
        public Boolean Contains(Guid id)
        {
            foreach (ClassType item in this.Analog)
            {
                if (item.ID == id)
                    return true;
            }
            foreach (ClassType item in this.Digital)
            {
                if (item.ID == id)
                    return true;
            }
            foreach (ClassType item in this.Modulate)
            {
                if (item.ID == id)
                    return true;
            }
            return false;
        }
        
    }
}
