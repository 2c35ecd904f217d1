/*
 * A pointer with a single Data sub-pointer, filled on initialization with the module's basket list
 * data. It defines no validity check.
 */
using ObvaRo.Data.Project;

namespace LannoTro.Setting.Pointer
{
    public class PointerBasket : PointerBase
    {
        public enum eSubPointer { Data }

        /// <summary>
        /// definizione struttura puntatore
        /// </summary>
        public PointerBasket()
        {
            SubPointers.Add(new SubPointer(eSubPointer.Data.ToString(), 0));
        }

        protected override void OnInitialize(ObvaRo.Data.IProject prj,ObvaRo.Data.Project.Module module)
        {
            SubPointers[(int)eSubPointer.Data].Set(module.BasketList.GetData());
        }

        protected override void OnCheckIsValid()
        {
           
        }
    }
}
