/*
 * Every comparison returns 0, so any two instances count as equal.
 */
using System;
using ObvaRo.Tools;

namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
    [Serializable()]
    public class VariablesConditioning
    {
        public int CompareTo(object obj)
        {
            return 0;
        }
    }
}
