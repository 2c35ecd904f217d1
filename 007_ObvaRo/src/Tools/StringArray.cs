using System;
using System.Collections.Generic;

namespace ObvaRo.Tools
{
    [Serializable]
    public class StringArray : List<string>
    {
        /// <summary>
        /// Costruttore
        /// </summary>
        public StringArray()
        {
        }

        /// <summary>
        /// Costruttore da stringa separata da virgole
        /// </summary>
        /// <param name="value"></param>
        public StringArray(string value)
        {
            // A null or empty input leaves the list empty.
            if (string.IsNullOrEmpty(value))
            {
                return;
            }

            // Items are not trimmed and empty items are kept: "a,,b" gives three entries.
            string[] values = value.Split(new char[] { ',' });
            AddRange(values);
        }

        /// <summary>
        /// Override
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return ToString(this);
        }

        /// <summary>
        /// Unisce la lista in una stringa separata da virgole
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static string ToString(List<string> list)
        {
            return string.Join(",", list.ToArray());
        }

        /// <summary>
        /// Restituisce null se vuota e nullable
        /// </summary>
        /// <param name="nullable"></param>
        /// <returns></returns>
        public string ToString(bool nullable = false)
        {
            // Null is returned only when nullable is true and the list is empty; otherwise an
            // empty list gives an empty string.
            if (nullable && Count == 0)
            {
                return null;
            }

            return ToString(this);
        }

        /// <summary>
        /// Divide una stringa separata da virgole in una lista
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static List<string> ToListString(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return new List<string>();
            }

            string[] values = value.Split(new char[] { ',' });
            return new List<string>(values);
        }

        /// <summary>
        /// Estrae il pattern e l'eventuale valore tra parentesi
        /// </summary>
        /// <param name="source"></param>
        /// <param name="pattern"></param>
        /// <param name="valueInt"></param>
        /// <returns></returns>
        public static string RegexExtractPattern(string source, string pattern, ref int valueInt)
        {
            // The prefix test ignores case; when the pattern matches, the pattern is returned in
            // the caller's casing.
            string text = source.ToLower();
            if (text.Trim() == pattern.ToLower())
            {
                return source.Trim();
            }

            if (!text.StartsWith(pattern.ToLower()))
            {
                return source.Trim();
            }

            // Replace removes every occurrence of the pattern, not only the leading one.
            text = text.Replace(pattern.ToLower(), string.Empty).Trim();
            if (text == string.Empty)
            {
                return pattern;
            }

            // For example "Delay (12)" with pattern "delay" returns "delay" and sets valueInt to
            // 12; a failed parse sets it to 0 and returns the source.
            if (text.Length >= 3 && text[0] == '(' && text[text.Length - 1] == ')')
            {
                text = text.Replace("(", string.Empty).Trim();
                text = text.Replace(")", string.Empty).Trim();
                if (int.TryParse(text, out valueInt))
                {
                    return pattern;
                }
            }

            return source;
        }
    }
}
