using System;
using System.Windows.Forms;

namespace SeldaRio
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Assigned before Global.Instance is first accessed below.
            Global.ApplicationStartupPath = Application.StartupPath;
            // Holding Ctrl at startup opens the language editor; the main window starts only after
            // that call returns.
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                Language.Editor.FormLanguageEditor.OpenDialog(Global.Instance.LanguageManager.Folder);
            }
           
            Application.Run(new FormMain());
        }
    }
}
