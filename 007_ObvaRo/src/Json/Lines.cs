/*
 * A string list for building indented, JSON-like text. Each added line is padded with two spaces
 * per Indent level, so Indent 2 turns "a" into "    a". Add(string, int) changes Indent for all
 * later adds. The join helpers combine lines without a trailing separator.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObvaRo.Json
{
    [Serializable]
    public class Lines: List<string>
    {
        private int m_indent;

        public int Indent
        {
            get { return m_indent; }
            set { m_indent = value; }
        }

        public void  Add(object item)
        {
            Add(item.ToString());
        }

        /// <summary>
        /// This Add hides List&lt;string&gt;.Add without overriding it, so calls made through a
        /// List&lt;string&gt; reference skip the indentation.
        /// </summary>
        public void Add(string item)
        {
            base.Add(item.PadLeft(item.Length + Indent * 2));
        }

        public void Add(string item, int indent)
        {
            Indent = indent;
            Add(item);
        }

        public string JoinNewLine
        {
            get { return GetJoinString("\n"); }
        }

        public string JoinList
        {
            get { return GetJoinString(",\n"); }
        }

        public string GetJoinString(string separator)
        {
            return string.Join(separator, this.ToArray());
        }

        /// <summary>
        /// Wraps the joined lines, so "[" and "]" around JoinList-style output give a bracketed
        /// list.
        /// </summary>
        public string GetJoinStringHold(string separator, string p1, string p2)
        {
            return string.Format("{0}{1}{2}", p1, GetJoinString(separator), p2);
        }
    }
}
