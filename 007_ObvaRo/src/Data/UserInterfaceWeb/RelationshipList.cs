using System;
using ObvaRo.Data.Base_Class;
using ObvaRo.Enum;

namespace ObvaRo.Data.UserInterfaceWeb
{
    [Serializable]
    public class RelationshipList : MyBaseDataList<Relationship>
    {

        /// <summary>
        /// Restituisce la categoria dato il tipo
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public Relationship GetItem(eTypeObject type)
        {
            // First match in list order, or null.
            foreach (var item in this)
            {
                if (item.Type == type)
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Restituisce l'elemento che contiene il relativo codice
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public Relationship GetItem(string code)
        {
            // First relationship whose codes contain the exact code, or null.
            foreach (var item in this)
            {
                if (item.Contains(code))
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Restituisce pue il tutto
        /// </summary>
        /// <param name="code"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public bool Equal(string code, eTypeObject type)
        {
            // Only the first relationship holding the code is checked; false when none holds it.
            Relationship item = this.GetItem(code);
            if (item == null)
            {
                return false;
            }

            return item.Type == type;
        }

        

        /// <summary>
        /// Ritorna la proprietā in base al il tipo stesso
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public Relationship this[eTypeObject type]
        {
            get
            {
                foreach (var item in this)
                {
                    if (item.Type == type)
                    {
                        return item;
                    }
                }

                return null;
            }
        }
    }
}
