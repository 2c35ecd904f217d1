/*
 * Contract for a type that holds one BaseData element, readable and settable.
 */
using ObvaRo.Data.Base_Class ;

namespace EvvaRio.UndoRedo
{
   public interface IBaseDataOwner
   {
      #region |  Properties  |

      BaseData Element { get; set; }

      #endregion |  Properties  |
   }
}
