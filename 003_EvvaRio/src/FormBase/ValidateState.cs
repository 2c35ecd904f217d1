namespace EvvaRio.FormBase
{
   /// <summary>
   /// Result of the last check of a dock window's content. Undefined means not checked yet, the
   /// state an error icon is cleaned back to.
   /// </summary>
   public enum ValidateState
   {
      Undefined,
      Valid,
      Error
   }
}
