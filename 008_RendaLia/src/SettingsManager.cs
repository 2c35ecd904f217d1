using System.Windows.Forms;
using LannoTro;
using LannoTro.Base;

namespace RendaLia
{
    public class SettingsManager : LannoTro.SettingsManager
    {
        protected override void Initialize()
        {
            base.Initialize();
            // The map version comes from the loaded board settings, so board settings must already
            // be loaded before this runs.
            Compiler.MapVersion = Global.Instance.GetMapVersion();
            Compiler.ToolVersion = Global.Instance.GetToolVersion();
        }
    }
}
