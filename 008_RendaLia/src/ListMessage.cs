/*
 * Builds the message table of built-in English texts for dialogs and status lines, and returns
 * them by ID_Message with optional argument filling. GetIstance hands the ordered array to
 * ObvaRo.Enum.Tables.Initializer<ID_Message> and appends the resulting items to a new list.
 * Tables.DefineMessages calls it once and keeps that list for the program.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Language.Data;
using ObvaRo.Enum;

namespace RendaLia
{
    [Serializable]
    public class ListMessage : LanguageEnumList<ID_Message>
    {
        /// <summary>
        /// Each call returns a new, separate list; callers who want the shared table go through
        /// Tables.DefineMessages or Global.DefineMessages.
        /// </summary>
        public static ListMessage GetIstance()
        {
            ListMessage list = new ListMessage();
            // Some texts hold one or two placeholders, and some hold line breaks as escape
            // sequences, which formatting leaves as they are.
            List<LanguageEnum> Add = ObvaRo.Enum.Tables.Initializer<ID_Message>(new string[]
            {
            "Creation setting files: Completed",
            "Creation setting files: Failed",
            "Do you want delete item \"{0}\"?",
            "Would you like to save your changes?",
            "Would you like close?",
            "NOT AVAILABLE",
            "The module \"{0}\" has all inputs busy!",
            "The module \"{0}\" has all outputs busy!",
            "Communication ERROR",
            "Check COM selected!",
            "Scan ERROR",
            "Downloading waiting...",
            "File incorrect",
            "File loaded!",
            "File loaded: {0}",
            "Compile before",
            "Warning - Module ({0}): no code",
            "Module ({0}): download skip",
            "Communication Failed",
            "Download Failed",
            "Download completed",
            "Do you want to remove all references?",
            "Variable incompatible with the values of the \"{0}\" already setup",
            "Do You want replace item \"{0}\" with \"{1}\"?",
            "Convert",
            "To open the project you have to convert it into advanced mode. Do you want to continue?",
            "Connection already exist! Replace?",
            "Similar element already exists",
            "Project not compatible!",
            "Do you want compile project?",
            "The following items were adopted for bugs present in version ({0}) with which they were created:\n{1}",
            "Upload Failed",
            "Upload completed",
            "Installing Updates Failed",
            "Installing Updates Completed",
            "Do you want to reboot the bridge?",
            "Do You have to select a password greater than 8 chars",
            "Empty scenario list",
            "This update clears all connections related to this/the channel/s. Continue?",
            "Wrong pin",
            "Do you want to initialize the project? You will lose your changes.",
            "Update downloaded. Do you want apply the update?",
            "Some users require a language that was not defined.\nLanguages not defined:\n",
            "Some customization have a higher than the set transition value. They will be aligned.",
            "The following items are not assigned:",
            "The following items are empty:",
            "The following trigger are disabled but used:",
            "The following names contain characters that are not alphanumeric correct them.",
            "Loading...Please Wait",
            "Saving...Please Wait",
            "Project can not opened in this mode:",
            "Missing credentials",
            "Without modules",
            "Not compiled",
            "Recursive connection!",
            "The project is in the old format. Try converting to the new format?",
            "The following items are contains warning:",
            "Some empty operand",
            "Recursive operand",
            "Some similar operand",
            "File not exists",
            "The changes in the panels will be lost:\n\r{0}\n\rDo you want to continue?",
            "Do you want initialize item \"{0}\"?",
            "The library has been replaced:",
            "Select an item"
            });
            list.AddRange(Add);
            return list;
        }

        /// <summary>
        /// Hides the base lookup so callers pass an ID_Message; the base receives its integer
        /// value.
        /// </summary>
        public new string GetValue(ID_Message id)
        {
            return base.GetValue((int)id);
        }

        /// <summary>
        /// Example: the replace question with args "A" and "B" gives a text naming A and then B. If
        /// fewer args are given than the highest placeholder needs, string.Format throws and the
        /// raw text, braces included, is returned.
        /// </summary>
        public string GetValue(ID_Message id, params object[] args)
        {
            string ret = base.GetValue((int)id);
            try
            {
                // Any exception from formatting is swallowed here, including one from a null text,
                // which then comes back as null.
                ret = string.Format(ret, args);
            }
            catch
            {
            }
            return ret;
        }
    }
}
