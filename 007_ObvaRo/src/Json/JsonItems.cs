/*
 * A list of key-value pairs that renders itself as a JSON object, one member per line.
 */
namespace ObvaRo.Json
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class JsonItems : List<JsonItem>, iJson
    {
        public void Add(string key, object value)
        {
            JsonItem item = new JsonItem();
            item.Key = key;
            item.Value = value;
            base.Add(item);
        }

        public string ToJson()
        {
            string str = string.Empty;
            List<string> list = new List<string>();
            list.Add("{");
            // Every member except the last gets a trailing " ," and the lines are joined with
            // newlines. Two members therefore give four lines: {, the first member plus " ,", the
            // second member, and }. An empty list gives just { and } on two lines.
            foreach (JsonItem item in this)
            {
                if (base.IndexOf(item) < (base.Count - 1))
                {
                    list.Add(item.ToJson() + " ,");
                }
                else
                {
                    list.Add(item.ToJson());
                }
            }
            list.Add("}");
            str = string.Join("\n", list.ToArray());
            return str;
        }
    }
}
