using System.Windows.Forms;
using ObvaRo.Enum;
using static ObvaRo.Enum.Tables;

namespace SeldaRio.Controls
{
    /// <summary>
    /// Drop-down for the Ethernet mode, which lists every gateway mode except the handset mode.
    /// </summary>
    public class ComboBoxEthMode : ComboBoxBase
    {
        protected override System.Collections.IList GetDataSource()
        {
            return GWModeDefine.ItemsExclude(); // 007's eGWMode has no handset mode to leave out
        }
    }
}
