namespace EvvaRio.FormBase
{
   /// <summary>
   /// A window that shows an error mark and can clear it.
   /// </summary>
   public interface ICleanErrorIcon
   {
      void CleanErrorIcon();
   }
}
