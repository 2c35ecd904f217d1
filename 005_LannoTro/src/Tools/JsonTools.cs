/*
 * Doubles backslashes first, then escapes double quotes, so the backslashes added for quotes are
 * not doubled again.
 */
using System;

namespace LannoTro.Tools
{
    public class JsonTools
    {
        public static string Normalize(string value)
        {
            value = value.Replace(@"\", @"\\");
			value = value.Replace(@"""", @"\""");
			return value;
        }
    }
}
