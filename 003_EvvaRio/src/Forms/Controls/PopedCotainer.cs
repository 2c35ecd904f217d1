using System.Windows.Forms;

namespace EvvaRio.Forms.Controls
{
    /// <summary>
    /// Base of the controls shown inside a pop-up (AboutControlCategory): a plain user control whose
    /// Parent is the pop-up that hosts it.
    /// </summary>
    public class PopedCotainer : UserControl
    {
    }
}
