/*
 * A scenario step that links a category object with a dictionary of values and a delay in
 * milliseconds. When the category is set, its extra description and image id take precedence, and
 * its description fills in for an empty own one. Clusters and Board_Code read through the
 * category, so both need Data to be set. Two items are equal when the base check passes, the
 * delays match and both hold the same keys with values that are equal as text.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Interface;
using ObvaRo.Enum;
using ObvaRo.Data.Base_Class;

namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
    [Serializable]
    public class VirtualObject_Scenario_Item : VirtualObject_Base
    {
        private VirtualObject_Category m_data;

        /// <summary>
        /// Starts empty; keys and values are plain objects, and OnCompareTo compares the values by
        /// their ToString text.
        /// </summary>
        private Dictionary<object, object> m_values = new Dictionary<object, object>();

        private int m_delay;

        /// <summary>
        /// Dato del plc
        /// </summary>
        public VirtualObject_Category Data
        {
            get { return m_data; }
            set { m_data = value; }
        }

        /// <summary>
        /// Valori in associazione
        /// </summary>
        public Dictionary<object, object> Values
        {
            get { return m_values; }
            set { m_values = value; }
        }

        /// <summary>
        /// Descrizione
        /// </summary>
        public override string Desc
        {
            get
            {
                // The own description wins unless it is null or empty: with base "" and a category
                // described as "Lamp", the getter returns "Lamp".
                if (string.IsNullOrEmpty(base.Desc) && m_data != null)
                {
                    return m_data.Desc;
                }
                return base.Desc;
            }
            set
            {
                base.Desc = value;
            }
        }

        /// <summary>
        /// Descrizione breve
        /// </summary>
        public override string DescExtra
        {
            get
            {
                // Unlike Desc, a set category always supplies DescExtra, even when a value of its
                // own was assigned.
                if (m_data == null)
                {
                    return base.DescExtra;
                }
                return m_data.DescExtra;
            }
            set
            {
                base.DescExtra = value;
            }
        }

        /// <summary>
        /// Id image
        /// </summary>
        public override Guid IDImage
        {
            get
            {
                if (m_data == null)
                {
                    return base.IDImage;
                }
                return m_data.IDImage;
            }
            set
            {
                base.IDImage = value;
            }
        }

        /// <summary>
        /// Mi da la lista di cluster dai qulai posso scrivere questo elemento
        /// </summary>
        public Dictionary<string, WriteRequest.Cluster> Clusters
        {
            get
            {
                // The current Values are handed to the category's GetClusters, so the result
                // follows any change to the dictionary.
                return Data.GetClusters(Values);
            }
        }

        /// <summary>
        /// Ritardo in millisecondi
        /// </summary>
        public int Delay
        {
            get { return m_delay; }
            set { m_delay = value; }
        }

        /// <summary>
        /// Override metodo CompareTo generale 
        /// </summary>
        /// <param name="obj">Eventuale controllo aggiuntivo</param>
        /// <returns></returns>
        protected override int OnCompareTo(object obj)
        {
            if (base.OnCompareTo(obj) != 0)
            {
                return -1;
            }

            VirtualObject_Scenario_Item item = obj as VirtualObject_Scenario_Item;

            // A null dictionary on either side makes the items unequal.
            if (item.Values == null || Values == null)
            {
                return -1;
            }

            if (item.Values == null && Values == null)
            {
                return -1;
            }

            // Equal counts together with every key of the other item being present here means both
            // dictionaries hold exactly the same key set, since dictionary keys are unique.
            if (item.Values.Count != Values.Count)
            {
                return -1;
            }

            foreach (var key in item.Values.Keys)
            {
                if (!Values.ContainsKey(key))
                {
                    return -1;
                }

                object value1 = item.Values[key];
                object value2 = Values[key];

                // Values are compared as text, so the int 5 and the string "5" count as equal.
                if (value1.ToString().CompareTo(value2.ToString()) != 0)
                {
                    return -1;
                }
            }

            // The delay is compared last, once all values match.
            if (item.Delay != Delay)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Codice scheda
        /// </summary>
        public int Board_Code
        {
            get
            {
                // Reads the board code through the category's board and its identity, so Data must
                // be set.
                return Data.Board.Ident.Code.Int32;
            }
        }
    }
}
