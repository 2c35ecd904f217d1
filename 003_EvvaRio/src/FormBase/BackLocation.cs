/*
 * Four corner positions, each a top or bottom paired with a left or right.
 */
namespace EvvaRio.FormBase
{
   public enum BackLocation
   {
      TopLeft,
      TopRight,
      BottomLeft,
      BottomRight
   }
}
