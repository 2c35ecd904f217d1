using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ObvaRo.Data.Base_Class;
using ObvaRo.Enum;

namespace ObvaRo.Data.Configuration
{
    [Serializable]
    public class OutputGeneral : General, IComparable<OutputGeneral>
    {
        /// <summary>
        /// Created with the object, so VirtualLoad is non-null unless a caller assigns null.
        /// </summary>
        private ClassTypeList m_VirtualLoad = new ClassTypeList();

        /// <summary>
        /// Carichi virtuali
        /// </summary>
        public ClassTypeList VirtualLoad
        {
            get { return m_VirtualLoad; }
            set { m_VirtualLoad = value; }
        }

        /// <summary>
        /// Metodo generico per call in attributo dinamico
        /// </summary>
        /// <param name="classType"></param>
        /// <returns></returns>
        public override ClassTypeList GetClassTypeList(eClassType classType)
        {
            // Lists from the base class win; VirtualLoad is returned only when the base gives null
            // and the type asked for is VirtualLoad.
            ClassTypeList baseData = base.GetClassTypeList(classType);
            if (baseData == null)
            {
                if (classType == eClassType.VirtualLoad)
                {
                    baseData = VirtualLoad;
                }
            }

            return baseData;
        }

        /// <summary>
        /// Restiuisce un elemento tramite identificazione guid
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override BaseData GetItem(Guid id)
        {
            // Base channels are searched before the virtual loads.
            BaseData baseData = base.GetItem(id);

            if (baseData != null)
            {
                return baseData;
            }

            baseData = VirtualLoad.GetElementByID(id);

            return baseData;
        }

        /// <summary>
        /// Override metodo CompareTo
        /// </summary>
        /// <param name="other"></param>
        /// <returns>L'oggetto confrontato</returns>
        public int CompareTo (OutputGeneral other)
        {
            // Equal only when the base part and the virtual load list both match; otherwise -1.
            if (base.CompareTo(other) == 0 && VirtualLoad.CompareTo(other.VirtualLoad) == 0)
            {
                return 0;
            }

            return -1;
        }

        /// <summary>
        /// Restituisce tutti gli item
        /// </summary>
        /// <returns></returns>
        public override ClassTypeList GetItems()
        {
            ClassTypeList classTypeList = base.GetItems();

            classTypeList.AddRange(VirtualLoad.GetItems(), false);

            return classTypeList;
        }

        /// <summary>
        /// Restiuisce True se ha item
        /// </summary>
        /// <returns></returns>
        public override bool HasItems()
        {
            if (base.HasItems())
            {
                return true;
            }

            // A virtual load counts only when its variable type resolves and is marked Used.
            foreach (ClassType item in VirtualLoad)
            {
                if (item.VariableTypeRef != null && item.VariableTypeRef.Used)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// restituisce true se contiene un particolare tipo
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public override bool HasItems(byte type)
        {
            if (base.HasItems(type))
            {
                return true;
            }

            foreach (ClassType item in VirtualLoad)
            {                
                // Matches on the variable type's Code, whether or not that type is Used.
                if (item.VariableTypeRef != null && item.VariableTypeRef.Code == type)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Restituisce true se contiene l'id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Contains(Guid id)
        {
            // Checks virtual load IDs only; base channels are not searched here.
            foreach (ClassType item in VirtualLoad)
            {
                if (item.ID == id)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
