/*
 * Turns label and message ids into display text, and delegates control text and tooltips to
 * LanguageManager.
 */
using System;
using System.Windows.Forms;
using ObvaRo.Enum;
using RendaLia.Enum;

namespace RendaLia
{
    public partial class Global
    {

        #region Language
        /// <summary>
        /// Dispatches on the runtime type of id. When no table matches or the lookup gives null,
        /// id.ToString() is returned, which for an enum value is its member name. A null id matches
        /// no branch and throws at that call.
        /// </summary>
        public string GetStringLanguage(object id)
        {
            Language.Data.LanguageEnum lang = null;
            if (id is ObvaRo.Enum.ID_Label)
            {
                // The ObvaRo label id is looked up in this program's label table,
                // using the same GetItem.
                lang = Tables.DefineLabels.GetItem(id);
            }
            else if (id is RendaLia.ID_Label)
            {
                // Global.DefineLabels returns Tables.DefineLabels, so both label branches read the
                // same list.
                lang = this.DefineLabels.GetItem(id);
            }
            else if (id is RendaLia.ID_Message)
            {
                lang = this.DefineMessages.GetItem(id);
            }
            if (lang != null)
                return lang.ToString();

            return id.ToString();
        }
        
        public string GetStringLanguage(Language.Interface.ILanguage objectLanguage, Control control)
        {
            return LanguageManager.GetStringLanguage(objectLanguage, control);
        }

        public string GetStringToolTipLanguage(Language.Interface.ILanguage objectLanguage, Control control)
        {
            return LanguageManager.GetStringToolTipLanguage(objectLanguage, control);
        }

        #endregion

        #region Helper
        /// <summary>
        /// The Administrator text gets a fixed suffix appended; a type outside the listed cases
        /// yields an empty string.
        /// </summary>
        public string GetTypeUser(UserType type)
        {
            switch (type)
            {
                case UserType.Administrator:
                    return GetStringLanguage(RendaLia.ID_Label.Administrator) + " - PRIVEZA";
                case UserType.Collaborator:
                    return GetStringLanguage(RendaLia.ID_Label.Administrator);
                case UserType.Technical:
                    return GetStringLanguage(RendaLia.ID_Label.Technical);
                case UserType.User:
                    return GetStringLanguage(RendaLia.ID_Label.User);
                default:
                    return string.Empty;
            }
        }

        #endregion
    }
}
