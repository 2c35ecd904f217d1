/*
 * A language-aware label table for ID_Label values, built by GetIstance from a fixed list of
 * English texts through Tables.Initializer. GetValue looks a label up by the enum's int value, and
 * the params overload formats that label with the given arguments.
 */
using System;
using System.Collections.Generic;

using static ObvaRo.Enum.Tables;

using Language.Data;

namespace ObvaRo.Enum
{
    [Serializable]
    public class ListLabel : LanguageEnumList<ID_Label>
    {
        public static ListLabel GetIstance()
        {
            ListLabel listLabel = new ListLabel();

            LanguageEnumList<ID_Label> list = Tables.Initializer<ID_Label>(new string[] { 
                "EMPTY", 
                "Module", 
                "Item not found", 
                "Firmware vers.",
                "Setting vers.",
            });

            listLabel.AddRange(list);

            return listLabel;
        }

        public string GetValue(ID_Label id)
        {
            return GetValue((int)id);
        }

        public string GetValue(ID_Label id, params object[] args)
        {
            string label = GetValue((int)id);

            try
            {
                // If formatting fails, for example when the label has a {1} placeholder but only
                // one argument is passed, the unformatted label is returned.
                label = string.Format(label, args);
            }
            catch (Exception) { }

            return label;
        }
    }
}
