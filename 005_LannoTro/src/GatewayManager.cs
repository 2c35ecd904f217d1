/*
 * Holds the gateway file generators, one TemplateBase per eGatewayFile, created on first access to
 * Items. GenerateFiles runs the pipeline in three steps. Read loads the shared templates and then
 * each generator's source file. Compile runs each generator and marks it Compiled only when it
 * reports no error. Write saves the error-free generators to the destination folder. Each file
 * name comes from the global GatewaySettings entry for its key. A separate static helper turns a
 * JSON language file into an .ini file next to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using LannoTro.Gateway.Base;
using System.Collections;
using LannoTro.Gateway;
using ObvaRo.Data.Gateway;
using Language;
using System.IO;
using LannoTro.Tools;

namespace LannoTro
{
    [Serializable]
    public class GatewayManager
    {
        /// <summary>
        /// The dictionary is filled lazily with twelve generators. Its key order is the order Read,
        /// Compile and Write walk them.
        /// </summary>
        Dictionary<eGatewayFile, TemplateBase> m_items;
        public Dictionary<eGatewayFile, TemplateBase> Items
        {
            get
            {
                if (m_items == null)
                {
                    m_items = new Dictionary<eGatewayFile, TemplateBase>();

                    m_items.Add(eGatewayFile.Index, new IndexHtml());
                    m_items.Add(eGatewayFile.Scenarios, new ScenarionsJs());
                    m_items.Add(eGatewayFile.VariablesConditioning, new VariablesConditioningJs());
                    m_items.Add(eGatewayFile.VirtualObjects, new VirtualObjectsJs());
                    m_items.Add(eGatewayFile.Routing, new RoutingHtml());
                    m_items.Add(eGatewayFile.Configuration, new ConfigurationJs());
                    m_items.Add(eGatewayFile.Version, new VersionJs());
                    m_items.Add(eGatewayFile.Users, new UsersJson());
                    m_items.Add(eGatewayFile.Triggers, new TriggersJson());
                    m_items.Add(eGatewayFile.Schedules, new SchedulesJson());
                    m_items.Add(eGatewayFile.Conf, new ConfJson());
                    m_items.Add(eGatewayFile.Locales, new LocalesJson());
                }

                return m_items;
            }
        }

        /// <summary>
        /// An unknown type gives a new empty TemplateBase that is not stored in Items.
        /// </summary>
        public TemplateBase this[eGatewayFile type]
        {
            get 
            {
                if (Items.ContainsKey(type))
                    return Items[type];
                else
                    return new TemplateBase();
            }
        }

        /// <summary>
        /// The shared templates are read first, then each generator reads its own source file.
        /// </summary>
        public void Read(string folder)
        {
            //inizializzo i template
            TemplateBase.ReadTemplate(folder);

            foreach (var item in Items)
            {
                string nameFile = ObvaRo.Global.Instance.GatewaySettings.Items[item.Key].Name;
                item.Value.Read(folder, nameFile);
            }
        }

        //Compila i file scorrendo insiemi di Template collegati
        //per esempio la compilazione WriteRequest comprende il WR.element, il WR.element.RGB.js ed il WR.element.Triggers.js
        public bool Compile()
        {
            // The loop stops at the first generator whose Compile returns false, so the later ones
            // are not compiled in this pass.
            foreach (var item in Items)
            {
                if (!Compile(item.Key))
                    return false;
            }

            return true;
        }


        /// <summary>
        /// Returns false only when an exception is thrown. A generator that compiles with errors
        /// still returns true but keeps Compiled false. A null selectedObject leaves the
        /// generator's previous SelectedObject in place.
        /// </summary>
        public bool Compile( eGatewayFile file, object selectedObject = null)
        {
            try
            {
                TemplateBase template = Items[file];

                if (selectedObject != null)
                    template.SelectedObject = selectedObject;

                // Compiled is cleared before compiling, so an exception or an error leaves it
                // false.
                template.Compiled = false;

                template.Compile();

                if (!template.WithError())
                    template.Compiled = true;
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        public void Write(string folder)
        {
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            foreach (var item in Items)
            {
                // Generators that report errors are skipped without a message, so their files are
                // not written.
                if (!item.Value.WithError())
                {
                    string nameFile = ObvaRo.Global.Instance.GatewaySettings.Items[item.Key].Name;
                    item.Value.Write(folder, nameFile);
                }
            }
        }

        /// <summary>
        /// Nothing is written when any compile step returns false. Without a destination folder the
        /// files are only read and compiled.
        /// </summary>
        public bool GenerateFiles(string folderSource, string folderDestination = null)
        {
            Read(folderSource);

            if (!Compile())
                return false;

            if (folderDestination != null)
                Write(folderDestination);

            return true;
        }

        public bool IsCompiled()
        {
            foreach (var item in Items)
            {
                if (!item.Value.Compiled)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Only generators marked Used are returned.
        /// </summary>
        public IList GetFiles()
        {
            TemplateBaseList outCollection = new TemplateBaseList();

            foreach (var item in Items)
            {
                if (item.Value.Used)
                    outCollection.Add(item.Value);
            }

            return outCollection;
        }

        /// <summary>
        /// Only the Scenarios generator's errors are returned, joined one per line.
        /// </summary>
        public string GetErrors()
        {
            return Items[eGatewayFile.Scenarios].Errors.JoinNewLine;
        }

        /// <summary>
        /// Asks the user for a JSON file and returns without doing anything when the dialog is not
        /// confirmed with OK.
        /// </summary>
        public static void CreateFileLanguageLocation()
        {
            string file = String.Empty;

            using (var dialog = new System.Windows.Forms.OpenFileDialog())
            {
                dialog.Filter = "File JSON|*.json";

                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;

                file = dialog.FileName;
            }

            FileInfo pathFile = new FileInfo(file);
            string[] lines = File.ReadAllLines(file);
          
            bool lastSection = false;
            List<string> items = new List<string>();
            foreach (var item in lines)
            {
                // Quotes are turned into spaces and the first ':' into '=', so a line such as "key":
                // "value", becomes key=value,.
                string newItem = item.Replace('\r', ' ');
                //pulisco i caratteri contenuti
                newItem = newItem.Replace('\"', ' ');
                // Only the first colon becomes '=', so colons later in the value are kept.
                newItem = newItem.IndexOf(':') < 0 ? newItem : newItem.Remove(newItem.IndexOf(':'), 1).Insert(newItem.IndexOf(':'), "=");
                newItem = newItem.Replace("=  ", "=");
                newItem = newItem.Replace("= ", "=");
                newItem = newItem.Replace(" =", "=");

                //tolgo gli spazzi vuoti prima e dopo
                newItem = newItem.Trim();

                //skippo {
                if (newItem.StartsWith("{") && (newItem.Length == 1))
                    continue;

                //riga normale
                if ((newItem.EndsWith(",")) && !(lastSection && newItem.EndsWith("},")))
                {
                    // Dropping two characters removes the comma and the space left by the closing
                    // quote. For example, "title": "Home", becomes title=Home ,, which is cut to
                    // title=Home.
                    newItem = newItem.Substring(0, newItem.Length - 2);
                    items.Add(newItem.Trim());
                }

                //fine sezione
                if (newItem.EndsWith("},"))
                    lastSection = false;

                //inizio sezioni
                if (newItem.EndsWith("{") && (newItem.Length > 1))
                {
                    // A blank line is written before each header. For example, "home": { becomes
                    // home={ and is cut to the header [home].
                    items.Add(String.Empty);
                    newItem = newItem.Substring(0, newItem.Length - 2);
                    items.Add("[" + newItem.Trim() + "]");
                    lastSection = true;
                }
            }

            //creo il nuovo file
            file = Path.Combine(pathFile.DirectoryName, String.Format("{0}.ini", Path.GetFileNameWithoutExtension(pathFile.Name)));
            File.WriteAllLines(file, items.ToArray());
            //converto in unicode il file
            LanguageManager.ConvertToUnicode(file);
        }
    }
}
