/*
 * One virtual-object item bound to a VirtualObject_Category, carrying a per-item dictionary of
 * values and an integer delay. When Data is set, Desc, DescExtra and IDImage come from the
 * category instead of the base fields, and ShowSpecificDataInfo switches the description to the
 * category's specific data text. Values are read and written through SetValue, ToggleValue and
 * GetValue, GetValueEx turns a stored value into an int, and Clusters hands the dictionary to the
 * category to build write clusters. OnCompareTo treats two items as equal when the base data, the
 * values compared as text, and the delay all match.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using ObvaRo.Enum;

using ObvaRo.Tools;

namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
    [Serializable]
    public class VirtualObject_Item : VirtualObject_Base
    {
        #region Members

        /// <summary>
        /// GetValueEx looks entries up by eValue keys, and ToggleValue only acts on bool entries.
        /// </summary>
        private Dictionary<object, object> m_values = new Dictionary<object, object>();
        private VirtualObject_Category m_data;
        private int m_delay;

        #endregion Members

        #region Properties

        public VirtualObject_Category Data
        {
            get { return m_data; }
            set { m_data = value; }
        }

        public Dictionary<object, object> Values
        {
            get { return m_values; }
            set { m_values = value; }
        }

        public override string Desc
        {
            get 
            {
                if (m_data == null)
                    return base.Desc;

                // The specific data text is used only when the flag is on and that text is not
                // empty; otherwise the category's own Desc is returned.
                if (ShowSpecificDataInfo && !string.IsNullOrEmpty(m_data.SpecificData.ToString()))
                    return m_data.SpecificData.ToString();

                return m_data.Desc;
            }
            set
            {
                base.Desc = value;
            }
        }

        public override string DescExtra
        {
            get
            {
                if (m_data == null)
                    return base.DescExtra;

                // With the flag on, the extra text is blanked while Desc shows the specific data
                // text.
                if (ShowSpecificDataInfo)
                    return string.Empty;

                return m_data.DescExtra;
            }
            set
            {
                base.DescExtra = value;
            }
        }

        public override Guid IDImage
        {
            get
            {
                if (m_data == null)
                    return base.IDImage;

                return m_data.IDImage;
            }
            set
            {
                base.IDImage = value;
            }
        }

        public Dictionary<string, WriteRequest.Cluster> Clusters
        {
            // Requires Data to be set, because the call goes straight to it.
            get { return Data.GetClusters(Values); }
        }

        public int Delay
        {
            get { return m_delay; }
            set { m_delay = value; }
        }

        #endregion Properties

        #region Methods

        public void SetValue(object key, object value)
        {
            // Creates the key if it is absent and then overwrites it, so SetValue works the same
            // for new and existing keys.
            if (!Values.ContainsKey(key))
                Values.Add(key, null);

            Values[key] = value;
        }

        public void ToggleValue(object key)
        {
            // Missing keys and non-bool values are left unchanged; for example, true becomes
            // false, but an int 5 stays 5.
            if (!Values.ContainsKey(key))
                return;

            if (Values[key] is bool)
                Values[key] = !((bool)Values[key]);            
        }

        public object GetValue(object key, object keyDefault)
        {
            // The default is stored and not just returned, so later reads see it even when a later
            // caller passes a different default.
            if (!Values.ContainsKey(key))
                Values.Add(key, keyDefault);

            return Values[key];
        }

        /// <summary>
        /// Converts a stored value to an int. Status maps true to 1 and false to 0, the listed
        /// numeric keys are unboxed as int, and any other key gives 0. A missing key is first
        /// filled with defaultValue through GetValue, and any cast failure, such as a stored long
        /// or a null, is swallowed and also gives 0.
        /// </summary>
        public int GetValueEx(eValue key, object defaultValue)
        {
            try
            {
                switch (key)
                {
                    case eValue.status:
                        return ((bool)GetValue(key, defaultValue) == true) ? 1 : 0;

                    case eValue.intensity:
                        return (int)GetValue(key, defaultValue);

                    case eValue.percentuage:
                        return (int)GetValue(key, defaultValue);

                    case eValue.sensor:
                        return (int)GetValue(key, defaultValue);

                    case eValue.rgb:
                        return (int)GetValue(key, defaultValue);

                    case eValue.level:
                        return (int)GetValue(key, defaultValue);

                    case eValue.releUp:
                    case eValue.releDown:
                        return (int)GetValue(key, defaultValue);

                    case eValue.valueR:
                    case eValue.valueG:
                    case eValue.valueB:
                        return (int)GetValue(key, defaultValue);

                    default:
                        return 0;
                }
            }
            catch (Exception) { }

            return 0;
        }

        protected override int OnCompareTo(object obj)
        {
            // Any difference in the base data fails the comparison before the values are examined.
            if (base.OnCompareTo(obj) != 0)
                return -1;

            VirtualObject_Item item = obj as VirtualObject_Item;

            if (item.Values == null || Values == null)
                return -1;

            if (item.Values == null && Values == null)
                return -1;

            // An equal count, plus every key of the other item being present here, means both
            // dictionaries hold the same key set.
            if (item.Values.Count != Values.Count)
                return -1;

            foreach (object k in item.Values.Keys)
            {
                if (!Values.ContainsKey(k))
                    return -1;

                object v1 = item.Values[k];
                object v2 = Values[k];

                // Values are compared by their ToString text, so an int 1 and a string "1" count
                // as equal.
                if (v1.ToString().CompareTo(v2.ToString()) != 0)
                    return -1;
            }

            if (item.Delay != Delay)
                return -1;

            return 0;
        }

        #endregion Methods

        #region Functions

        public int Board_Code
        {
            // Follows Data.Board.Ident.Code down to its Int32, so Data must be set.
            get { return Data.Board.Ident.Code.Int32; }
        }

        public object Board_Type
        {
            get { return Data.Type; }
        }

        #endregion Functions

        #region Static

        /// <summary>
        /// Builds an item from a scenario item by carrying over its ID, category, values, texts and
        /// delay; ShowSpecificDataInfo is not carried over and starts as false.
        /// </summary>
        public static VirtualObject_Item Clone(VirtualObject_Scenario_Item item)
        {
            return new VirtualObject_Item()
            {
                ID = item.ID,
                Data = item.Data,
                Values = item.Values,
                Desc = item.Desc,
                DescExtra = item.DescExtra,
                Delay = item.Delay
            };
        }

        #endregion Static

        #region ShowSpecificDataInfo

        public bool ShowSpecificDataInfo { get; set; }

        #endregion ShowSpecificDataInfo
    }
}
