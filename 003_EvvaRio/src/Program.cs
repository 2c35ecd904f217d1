/*
 * Application entry point that runs forms one after another from a single loop steered by
 * Global.Instance.RunForm. When RunForm is None, it initializes Global and shows the launch form.
 * If that form chose a target, it loads the selected language, and the next pass runs the chosen
 * form. After a target form closes, ProjectKeep decides whether the same form opens again;
 * otherwise RunForm is reset to None so the launch form returns. The program ends only on RunForm
 * Exit, or when RunForm is None right after a target form closes.
 */
using System;
using System.Windows.Forms;
using EvvaRio.Forms;
using EvvaRio.Tools;
using EvvaRio.Data;
using EvvaRio.Forms.Wizard;
using EvvaRio.Forms.UserInterfaceWeb;
using EvvaRio.Forms.Development;
using EvvaRio.Forms.Monitoring;
using EvvaRio.Forms.Download;

namespace EvvaRio
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(params string[] args)
        {
            // The startup path and the arguments are saved in Global before the first Initialize
            // call in the loop.
            Global.ApplicationStartupPath = Application.StartupPath;
            Global.Arguments = args;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //endless cycle
            while (true)
            {
                try
                {
                    switch (Global.Instance.RunForm)
                    {
                        case eRunForm.None:
                            Global.Instance.Initialize();
                            //Language
                            Global.Instance.SelectedLanguageLabels_Messages();
                            //Launch
                            Application.Run(new FormLaunch());
                            // The language is loaded only when the launch form picked a form to
                            // run. If it left RunForm at None, the next pass simply shows the
                            // launch form again.
                            if (Global.Instance.RunForm != eRunForm.None)
                            {
                                Global.Instance.SelectedLanguage();
                            }
                            Cursor.Current = Cursors.WaitCursor;
                            // continue skips the ProjectKeep check below, which applies only to
                            // forms run from the launch form's choice.
                            continue;

                        case eRunForm.Monitoring:
                            Application.Run(new FormMonitoring());
                            break;

                        case eRunForm.Development_Wizard:
                            Application.Run(new FormWizardHost());
                            break;

                        case eRunForm.Development_UserInterfaceWeb:
                            Application.Run(new FormUserInterfaceEditor());
                            break;

                        case eRunForm.Development_UserInterfaceWeb_Users:
                            Application.Run(new FormEditUsers(true));
                            break;

                        case eRunForm.Development_Advanced:
                            Application.Run(new FormDevelopment());
                            break;

                        case eRunForm.DownloadSettings:
                            Application.Run(new FormDownloadSettings());
                            break;

                        case eRunForm.Exit:
                            return;
                    }

                    // ProjectKeep leaves RunForm as it is, so the same form opens again on the
                    // next pass.
                    if (Global.Instance.ProjectKeep)
                    {
                        continue;
                    }
                    else if (Global.Instance.RunForm == eRunForm.None)//Nothing to run
                    {
                        // Reached when the form that just closed set RunForm to None itself;
                        // leaving the loop ends Main.
                        break;
                    }
                    else
                    {
                        //Kill Keeping,to be beak from the loop
                        Global.Instance.RunForm = eRunForm.None;
                    }
                }
                catch (Exception e)
                {
                    // An exception from any form or from Initialize is shown with its stack trace.
                    // Global is then initialized again, and the loop continues from the current
                    // RunForm value.
                    MyMessageBox.Show(string.Format("Error In Program:\n{0}\nStackTrace:\n{1}", e.Message, e.StackTrace), "EvvaRio", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Global.Instance.Initialize();
                }
            }
        }
    }
}
