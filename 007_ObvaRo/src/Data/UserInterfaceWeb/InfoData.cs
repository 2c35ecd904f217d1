/*
 * Describes a GUI entry tagged by a string type. Its description comes from the global interface
 * settings, which translate the type through the table of the default group that holds the entry.
 */
using System;
using System.Xml.Serialization;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data;
using ObvaRo.Enum;

namespace ObvaRo.Data.UserInterfaceWeb
{
    [Serializable]
    public class InfoData : BaseDataGUI
    {
        private string type = string.Empty;
        [XmlAttribute("type")]
        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        public override string GetDescription()
        {
            return Global.Instance.UserInterfaceSettings.GetDescrition(this);
        }
    }
}
