/*
 * Border choice for a Metro-style form: no border or a fixed single border.
 */
namespace EvvaRio.FormBase
{
   public enum MetroFormBorderStyle
   {
      None,
      FixedSingle
   }
}
