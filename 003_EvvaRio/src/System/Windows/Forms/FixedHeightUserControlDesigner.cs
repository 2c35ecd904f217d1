using System.Windows.Forms.Design;

namespace System.Windows.Forms
{
   /// <summary>
   /// Designer for user controls whose height follows their content: in the designer they can be
   /// widened but not made taller or shorter.
   /// </summary>
   public class FixedHeightUserControlDesigner : ControlDesigner
   {
      public override SelectionRules SelectionRules
      {
         get { return base.SelectionRules & ~(SelectionRules.TopSizeable | SelectionRules.BottomSizeable); }
      }
   }
}
