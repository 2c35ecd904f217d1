/*
 * Wraps one enum member as a display item, holding its integer value, its enum type and three
 * texts: a current description, the default one it started from, and an extra one.
 */
using System;

namespace Language.Data
{
    [Serializable]
    public class LanguageEnum
    {
        public Type Type { get; set; }
        string m_description = string.Empty;
        string m_descriptionDefault = string.Empty;
        string m_descriptionExtra = string.Empty;
        int m_value;
        public LanguageEnum(string desc, int value,Type type)
        {
            // Underscores become spaces, so a member named Not_Set is shown as "Not Set". The
            // default copy keeps that text even if Description is replaced later.
            this.Description = desc.Replace('_',' ').Trim();
            this.DescriptionDefault = this.Description;
            this.Value = value;
            this.Type = type;
        }
        public string Description { get { return m_description; } set { m_description = value; } }
        public string DescriptionDefault { get { return m_descriptionDefault; } set { m_descriptionDefault = value; } }
        public string DescriptionExtra { get { return m_descriptionExtra; } set { m_descriptionExtra = value; } }
        public int Value{ get { return m_value; } set { m_value = value; } }

        public override string ToString()
        {
            return Description;
        }
    }
}
