/*
 * Represents one key-value pair and renders it as a JSON member, with the value's text supplied by
 * JsonBase.GetValue.
 */
namespace ObvaRo.Json
{
    using System;

    [Serializable]
    public class JsonItem : iJson
    {
        private string m_key = string.Empty;
        private object m_value;

        public string ToJson()
        {
            // Key is placed between quotes as is, followed by " : " and the rendered value;
            // ToString returns the same text.
            string str = string.Format("\"{0}\" : {1}", this.Key, JsonBase.GetValue(this.Value));
            return str;
        }

        public override string ToString()
        {
            return this.ToJson();
        }

        public string Key
        {
            get
            {
                return this.m_key;
            }
            set
            {
                this.m_key = value;
            }
        }

        public object Value
        {
            get
            {
                return this.m_value;
            }
            set
            {
                this.m_value = value;
            }
        }
    }
}
