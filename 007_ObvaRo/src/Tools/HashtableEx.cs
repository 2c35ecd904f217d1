/*
 * Builds a Hashtable from a flat key, value, key, value array: each even position adds a key with
 * a null value, and the next odd position fills it in. An odd-length array leaves the last key
 * mapped to null, and a repeated key throws ArgumentException.
 */
namespace ObvaRo.Tools
{
    using System.Collections;
    public class HashtableEx : Hashtable
    {
        public static implicit operator HashtableEx(object[] args)
        {
            HashtableEx table = new HashtableEx();
            for (int i = 0; i < args.Length; i++)
            {
                if ((i % 2) == 0)
                    table.Add(args[i], null);
                else
                    table[args[i - 1]] = args[i];
            }
            return table;
        }
    }
}
