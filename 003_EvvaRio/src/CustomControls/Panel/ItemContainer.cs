/*
 * Item subclass whose ExtraInfo override returns whatever control was last assigned to PanelExtra,
 * or null until one is set.
 */
using System.Windows.Forms;
using GooglePolymer.Controls;

namespace EvvaRio.CustomControls.Panel
{
  public class ItemContainer : Item
  {
    private Control m_panelExtra;
    public Control PanelExtra
    {
      get { return m_panelExtra; }
      set { m_panelExtra = value; }
    }

    protected override Control ExtraInfo
    {
      get { return m_panelExtra; }
    }
  }
}
