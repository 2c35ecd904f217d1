/*
 * Values naming what the application runs: Exit, None, or one of several forms.
 */
namespace EvvaRio.Data
{
   public enum eRunForm
   {
      Exit,
      None,
      Monitoring,
      GatewayConfig,
      Development_Wizard,
      Development_Advanced,
      Development_UserInterfaceWeb,
      DownloadSettings,
      Development_UserInterfaceWeb_Users
   }
}
