/*
 * Application-wide singleton that loads configuration and language data from the RendaLia engine,
 * passes events on to DataSourceManager, and runs the gateway upload. An upload starts in
 * UploadFiles on the UI thread: the main form saves its address fields, the configuration is
 * checked and serialised to camel-case JSON, and both are handed to the gateway manager.
 * Gateway_UploadFile_Config then runs on a background worker. It disables the main form, uploads,
 * applies the network settings and may reboot, stopping at the first error. The shared m_status
 * field decides which status texts are shown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

using DataSourceChange;
using DataSourceChange.Data;
using DataSourceChange.Interface;

using RendaLia;
using RendaLia.Data;
using ObvaRo.Gateway;

namespace SeldaRio
{
    public class Global : IRaiseEvent
    {
        /// <summary>
        /// The instance lives in a nested class with a static constructor. Creation, and with it
        /// the configuration load, runs only on the first read of Instance, and the runtime runs
        /// that static constructor once, even across threads.
        /// </summary>
        private class Nested
        {
            private static readonly Global m_instance;
            static Nested()
            {
                m_instance = new Global();

                var usageMode = LicenseManager.UsageMode;
            }
            public static Global Instance
            {
                get
                {
                    return m_instance;
                }
            }
        }

        /// <summary>
        /// Rethrows if creating the singleton throws.
        /// </summary>
        public static Global Instance
        {
            get
            {
                try
                {
                    return Nested.Instance;
                }
                catch (Exception exception)
                {
                    throw;
                }

                return null;
            }
        }

        /// <summary>
        /// Set by FormMain.OnLoad. The upload and status code call through it, so they need the
        /// main form loaded first.
        /// </summary>
        FormMain m_formMain;

        eStatus m_status;
        /// <summary>
        /// Only Uploading has messages; None and InstallingUpdates produce empty completed and fail
        /// texts.
        /// </summary>
        private enum eStatus
        {
            None,
            Uploading,
            InstallingUpdates,
        }

        private Global()
        {
            // In the designer the constructor returns at once, leaving configuration and language
            // setup undone.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;

            // The application configuration must load before SetLanguage reads
            // AppConfiguration.Language from it.
            Engine.LoadApplicationConfiguration();
            Engine.LoadGatewaySettings();
			
			RendaLia.LanguageManager.FileInterface = "LanguageGatewayTools"; 
			
            LanguageManager.SetLanguage(AppConfiguration.Language);

            // The panels derive from Priletix's UserControlRefreshable, which reads these.
            Priletix.Controls.UserControlRefreshable.LanguageManger = LanguageManager;
            Priletix.Controls.UserControlRefreshable.ContextSave = eContext.Save;
            Priletix.Controls.UserControlRefreshable.ContextUserType = eContext.Selected_UserType;
            Priletix.Controls.UserControlRefreshable.ContextSelectLanguage = eContext.Selected_Language;

            // Translates the label and message tables once the language has been chosen.
            this.SelectedLanguageLabels_Messages();
        }

        ~Global()
        {
            Engine.SaveApplicationConfiguration();
        }

        #region //==========( STARTUP_PATH )==========//
        public static string ApplicationStartupPath
        {
            get { return RendaLia.Global.ApplicationStartupPath; }
            set { RendaLia.Global.ApplicationStartupPath = value; }
        }
        #endregion

        #region //==========( FORMAT_JSON )==========//
        /// <summary>
        /// Camel-case naming lowers a property's first letter; for example, a property PortHttp is
        /// written as portHttp in the indented JSON.
        /// </summary>
        public string GetJsonSerialize(object data)
        {
            ////========// FORMAT_JSON //========//
            JsonSerializerSettings jss;
            jss = new JsonSerializerSettings
            {
                ContractResolver = new CamelCasePropertyNamesContractResolver()
            };
            string json = JsonConvert.SerializeObject(data, Formatting.Indented, jss);

            return json;
        }

        /// <summary>
        /// Any read or parse failure returns false and leaves item unchanged. On success the loaded
        /// object goes by ref to GatewayConfiguration.CheckFile before true is returned.
        /// </summary>
        public bool LoadFileConfiguration(string fileName, ref GatewayConfiguration item)
        {
            if (JsonFile.Load(fileName, ref item))
            {
                //==========
                GatewayConfiguration.CheckFile(ref item);
                //==========
                return true;
            }
            return false;
        }

        public bool SaveFileConfiguration(string fileName, GatewayConfiguration item)
        {
            return JsonFile.Save(fileName, item);
        }
        #endregion

        public FormMain FormMain { set { m_formMain = value; } get { return m_formMain; } }
        public RendaLia.Global Engine { get { return RendaLia.Global.Instance; } }
        public RendaLia.LanguageManager LanguageManager { get { return Engine.LanguageManager; } }
        public RendaLia.GatewayHTTP GatewayManager { get { return Engine.GatewayManager.HTTP; } }
        public ApplicationConfiguration AppConfiguration { get { return Engine.AppConfiguration; } }

        #region //==========( RAISE_EVENT )==========//
        public void RaiseEventAdd(object item, Context context)
        {
            DataSourceManager.Add(item, context);
        }

        public void RaiseEventSave()
        {
            // Overloads without a sender use the singleton itself as the sender.
            this.RaiseEventSave(this);
        }

        public void RaiseEvent(Context context, params object[] args)
        {
            this.RaiseEvent(this, context, args);
        }

        public void RaiseEventOnlySender(Context context, params object[] args)
        {
            this.RaiseEventOnlySender(this, context, args);
        }

        public void RaiseEventExcludeSender(Context context, params object[] args)
        {
            this.RaiseEventExcludeSender(this, context, args);
        }

        public void RaiseEventAsync(Context context, params object[] args)
        {
            this.RaiseEventAsync(this, context, args);
        }

        //==========
        public void RaiseEventSave(object sender)
        {
            // Save is raised through RaiseEventAsync with eContext.Save, whichever overload was
            // called.
            DataSourceManager.RaiseEventAsync(sender, eContext.Save);
        }

        //==========
        public void RaiseEvent(object sender, Context context, params object[] args)
        {
            DataSourceManager.RaiseEvent(sender, context, args);
        }

        public void RaiseEventOnlySender(object sender, Context context, params object[] args)
        {
            DataSourceManager.RaiseEventOnlySender(sender, context, args);
        }
        public void RaiseEventExcludeSender(object sender, Context context, params object[] args)
        {
            DataSourceManager.RaiseEventExcludeSender(sender, context, args);
        }
        public void RaiseEventAsync(object sender, Context context, params object[] args)
        {
            DataSourceManager.RaiseEventAsync(sender, context, args);
        }

        #endregion

        public static string AssemblyVersion
        {
            get
            {
                Version v = Assembly.GetExecutingAssembly().GetName().Version;
                return string.Format("{0:00}.{1:00}.{2:00}", v.Major, v.Minor, v.Build);
            }
        }

        public string GetStringLanguage(object id)
        {
            Language.Data.LanguageEnum item = null;

            // The lookup table is chosen by the id's enum type. An id of another type, or one for
            // which GetItem returns null, falls back to its own ToString text.
            if (id is ObvaRo.Enum.ID_Label)
                item = ObvaRo.Enum.Tables.DefineLabels.GetItem(id);
            else if (id is RendaLia.ID_Label)
                item = Engine.DefineLabels.GetItem(id);
            else if (id is RendaLia.ID_Message)
                item = Engine.DefineMessages.GetItem(id);

            if (item != null)
                return item.ToString();

            return id.ToString();
        }

        public void SelectedLanguageLabels_Messages()
        {
            LanguageManager.SelectLanguage(Tables.Items, eFileLanguage.Tools);
            LanguageManager.SelectLanguage(ObvaRo.Enum.Tables.ItemsAdvanced, eFileLanguage.Advanced);
            LanguageManager.SelectLanguage(ObvaRo.Enum.Tables.ItemsWizard, eFileLanguage.Wizard);
        }

        public void UploadFiles(GatewayConfiguration item)
        {
            // Saves the form's address fields first, so the gateway manager holds the typed URL
            // and port before the upload.
            FormMain.SaveSettings();

            // A failed check has already shown its warning, and the method stops before anything
            // is serialised.
            if (!check(item)) return;

            string jsonString = Instance.GetJsonSerialize(item);
            // Hands over the configuration and its JSON text before the worker starts, because
            // Gateway_UploadFile_Config takes no arguments.
            Instance.GatewayManager.Initialize(item, jsonString);

            DataSourceManager.BackgroundWorker.DoWorkVoid(this, Gateway_UploadFile_Config);
        }

        /// <summary>
        /// Sets m_status to Uploading first, so the warning caption uses the upload-fail text. In
        /// AP mode the WLAN password needs at least 8 characters; a 7-character password is refused
        /// with a warning box.
        /// </summary>
        private bool check(GatewayConfiguration item)
        {
            //=================
            m_status = eStatus.Uploading;
            //=================

            #region //==========( WLAN-AP-PASSWORD )==========//
            if (item.wlan_mode == "ap" && item.wlan_password.Length < 8)
            {
                string message = Instance.GetStringLanguage(RendaLia.ID_Message.MSG_BRIDGE_PASSWORD);
                MessageBox.Show(message, GetMessageFail(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            #endregion

            return true;

        }

        /// <summary>
        /// Called with true when work starts and false when it ends. The form is disabled while
        /// enable is true.
        /// </summary>
        private void Gateway_Initialize(bool enable)
        {
            // The status is reset before the message is cleared, so RefreshMessage() here gets an
            // empty completed text and blanks the status bar.
            m_status = eStatus.None;

            //===== CLEAR MESSAGE =====//
            if (enable)
                RefreshMessage();
            //========================//

            FormMain.RefreshEnabled(!enable);
        }

        private void Gateway_UploadFile_Config()
        {
            Gateway_Initialize(true);
            // Sets Uploading again after Gateway_Initialize reset it to None, so the messages that
            // follow use the upload texts.
            m_status = eStatus.Uploading;

            //===== UPLOAD =====//
            Instance.GatewayManager.UploadFiles();
            // A null result counts as success; any exception is shown and ends the sequence.
            Exception exception = Instance.GatewayManager.GetResult();

            RefreshMessage(exception);
            //==================//

            if (exception == null)
            {
                // Network settings are applied only after the upload has succeeded.
                Instance.GatewayManager.ApplyNetConf();
                exception = Instance.GatewayManager.GetResult();

                RefreshMessage(exception);

                if (exception == null)
                {
                    string text = Instance.GetStringLanguage(RendaLia.ID_Message.MSG_BRIDGE_REBOOT);
                    var result = MessageBox.Show(text, GetMessageCompleted(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    // With YesNo buttons, any answer other than No means Yes, which reboots the
                    // bridge.
                    if (result != DialogResult.No)
                    {
                        Instance.GatewayManager.RebootBridge();
                        exception = Instance.GatewayManager.GetResult();

                        RefreshMessage(exception);
                    }
                }
            }

            // Re-enables the form and resets the status on every path through the steps above,
            // including after a failure.
            Gateway_Initialize(false);
        }

        /// <summary>
        /// Upload-only sequence, without applying network settings or rebooting.
        /// </summary>
        private void Gateway_UploadFiles()
        {
            Gateway_Initialize(true);
            m_status = eStatus.Uploading;

            //===== UPLOAD =====//
            Instance.GatewayManager.UploadFiles();
            Exception exception = Instance.GatewayManager.GetResult();

            RefreshMessage(exception);
            //==================//

            Gateway_Initialize(false);
        }

        /// <summary>
        /// For example, with status Uploading and an exception message "timeout", the status bar
        /// shows the upload-fail text, " : ", then "timeout". A null exception shows the completed
        /// text, which is empty unless the status is Uploading.
        /// </summary>
        private void RefreshMessage(Exception exception = null)
        {
            if (exception != null)
                FormMain.RefreshMessage(string.Format("{0} : {1}", GetMessageFail(), exception.Message));
            else
                FormMain.RefreshMessage(GetMessageCompleted());
        }

        private string GetMessageCompleted()
        {
            switch (m_status)
            {
                case eStatus.Uploading:
                    return Instance.GetStringLanguage(RendaLia.ID_Message.MSG_UPLOAD_COMPLETED);
                default:
                    break;
            }
            return String.Empty;
        }
        private string GetMessageFail()
        {
            switch (m_status)
            {
                case eStatus.Uploading:
                    return Instance.GetStringLanguage(RendaLia.ID_Message.MSG_UPLOAD_FAIL);
                default:
                    break;
            }
            return String.Empty;
        }
    }
}
