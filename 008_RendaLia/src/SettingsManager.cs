/*
 * Extends the LannoTro settings manager with a development flag. On initialization, it gives its
 * Compiler the map and tool version bytes from Global.
 */
using System.Windows.Forms;
using LannoTro;
using LannoTro.Base;

namespace RendaLia
{
    public class SettingsManager : LannoTro.SettingsManager
    {
        /// <summary>
        /// Set when the compile is started from the development screens.
        /// </summary>
        public bool Development { get; private set; }

        public void SetDevelopment(bool development)
        {
            Development = development;
        }

        /// <summary>
        /// Needs board settings loaded and Global.ToolVersion set, since both version lists are
        /// read here.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            Compiler.MapVersion = Global.Instance.GetMapVersion();
            Compiler.ToolVersion = Global.Instance.GetToolVersion();
        }
    }
}
