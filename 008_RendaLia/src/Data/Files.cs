/*
 * Folder paths for languages, templates and application data, each combined with
 * Global.ApplicationStartupPath when read, so they follow any later change to that path.
 */
namespace RendaLia.Data
{
    public class Files
    {
        public static string LanguageFolder
        {
            get
            {
                return System.IO.Path.Combine(RendaLia.Global.ApplicationStartupPath, "Languages");
            }
        }
        public static string TemplateUIWebFolder
        {
            get
            {
                return System.IO.Path.Combine(RendaLia.Global.ApplicationStartupPath, "Templates");
            }
        }
        public static string ApplicationDataFolder
        {
            get
            {
                // The load and save methods in Global.Settings use this folder for every settings
                // file.
                return System.IO.Path.Combine(RendaLia.Global.ApplicationStartupPath, "AppData");
            }
        }
        
    }
}
