/*
 * Shadow styles a Metro-style form can use, None included.
 */
namespace EvvaRio.FormBase
{
   public enum MetroFormShadowType
   {
      None,
      Flat,
      DropShadow,
      SystemShadow,
      AeroShadow
   }
}
