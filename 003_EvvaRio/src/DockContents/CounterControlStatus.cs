/*
 * Status values a counter control can carry, ending with NONE.
 */
namespace EvvaRio.DockContents
{
   public enum CounterControlStatus
   {
      START, RESTART, STOP, PAUSE, RESET, NONE
   }
}
