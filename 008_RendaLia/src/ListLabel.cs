/*
 * Builds the label table from built-in English texts and reads entries back by id, with optional
 * placeholder filling. GetIstance creates a fresh list on each call, turning the ordered text
 * array into items through ObvaRo.Enum.Tables.Initializer<ID_Label>. Tables keeps the one copy the
 * program uses.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Language.Data;
using ObvaRo.Enum;

namespace RendaLia
{
    [Serializable]
    public class ListLabel : LanguageEnumList<ID_Label>
    {
        /// <summary>
        /// Tables.DefineLabels calls this once; a direct call builds a separate list, and changes
        /// to the shared list do not reach it.
        /// </summary>
        public static ListLabel GetIstance()
        {
            ListLabel list = new ListLabel();
            // The texts are passed to Initializer in one fixed order. Several contain {0}
            // placeholders that only GetValue(id, args) fills.
            List<LanguageEnum> Add = ObvaRo.Enum.Tables.Initializer<ID_Label>(new string[]
            {
                "Home",
                "Size",
                "Last_Write_Time",
                "Project_Name",
                "User",
                "Map_Version",
                "Tool_Version",
                "Board_Compatibility",

                "New Board",
                "New Commad",
                "New Expression",
                "New Formula",
                "New Pattern",
                "New place",
                "New Plan",
                "New Project",
                "New Proposition",
                "New Room",
                "New Variable",
                "New Type",
                "New temporal condition",
                "New estimation motion",
                "New user",

                "Inputs",
                "Input {0}",
                "Outputs",
                "Output {0}",
                "General Outputs",
                "General Output {0}",
                "Logic functions",
                "Logic function {0}",

                "n°",
                "Element",
                "n° Operando",
                "Type",
                "Element Number: {0}",

                "LockWindows",

                "Close",
                "Move before",
                "Move after",
                "Move",

                "Property: {0}",
                "Command - {0}",
                "Module : {0}",

                "Add",
                "Copy",
                "Paste", 
                "Delete", 
                "Link To",
                "Unlink",
                "Property",
                "Clear",

                "Time to end: {0} sec",
                "Name",
                "Type",
                "S/N",
                "Firmware Vers.",
                "Setting Vers.",

                "Administrator",
                "Collaborator",
                "Technical",

                "Offline",
                "Online",

                "Create Object",
                "Template",
                "Image",
                "Rename",
                "All",
                "drag and drop here",
                "Commands",
                "Patterns",
                "Actions",
                "Show oneself",
                "Reset",
                "Clear settings",
                "Start",
                "Stop",
                "Reset_All",
                "Status",
                "Ready to download",
                "To build",

                "Ok",
                "Yes",
                "No",
                "Cancel",
                "Abort",
                "Retry",
                "Ignore",

                "Move card",
                "Info object",
                "Show/Hide card in GUI",
                "Configure triggers in the gateway",
                "Activate light dimmer tracking function"
            });
            // Items are appended to the new, empty list, so the list holds just the Initializer
            // output.
            list.AddRange(Add);
            return list;
        }

        /// <summary>
        /// new hides the base GetValue for ID_Label callers; the base receives the id as its
        /// integer value.
        /// </summary>
        public new string GetValue(ID_Label id)
        {
            return base.GetValue((int)id);
        }

        /// <summary>
        /// Example: "Input {0}" with 3 gives "Input 3". When formatting throws, as for "Input {0}"
        /// with no args or for a null text, the unformatted text is returned. A text with no
        /// placeholder ignores extra args.
        /// </summary>
        public string GetValue(ID_Label id, params object[] args)
        {
            string ret = base.GetValue((int)id);
            try
            {
                ret = string.Format(ret, args);
            }
            catch
            {
            }
            return ret;
        }
    }
}
