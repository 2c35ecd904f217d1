/*
 * TableLayoutPanel that paints through an optimized double buffer to cut flicker on redraw; the
 * container constructor also adds the panel to the given container.
 */
namespace System.Windows.Forms
{
   public class DBLayoutPanel : TableLayoutPanel
   {
      #region |  Constructors  |

      public DBLayoutPanel()
      {
         SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true) ;
         DoubleBuffered = true ;
      }

      public DBLayoutPanel(global::System.ComponentModel.IContainer container) : this()
      {
         container.Add(this) ;
      }

      #endregion |  Constructors  |
   }
}
