/*
 * Renders an object as JSON by reflecting over its public properties, collecting each lowercased
 * name with its current value into JsonItems, which then produce the text.
 */
using System;
using System.Reflection;

namespace ObvaRo.Json {
    [Serializable]
    public class JsonObject : JsonBase {
        [System.Xml.Serialization.XmlIgnore]
        public virtual JsonItems Items {
            get { 
                JsonItems items = new JsonItems();
                PropertyInfo[] infos = this.GetType().GetProperties();
                foreach ( PropertyInfo info in infos ) 
                    if ( info.PropertyType != typeof( JsonItems ) ) items.Add( info.Name.ToLower(), info.GetValue( this, null ) );
                return items;
            }
        }
        protected override string OnToJson() {  return Items.ToJson(); }
    }
}
