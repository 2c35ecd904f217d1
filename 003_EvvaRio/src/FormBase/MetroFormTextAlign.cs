/*
 * Horizontal alignment choices for a Metro-style form's text.
 */
namespace EvvaRio.FormBase
{
   public enum MetroFormTextAlign
   {
      Left,
      Center,
      Right
   }
}
