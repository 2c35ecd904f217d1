/*
 * Declares a pointer with no sub-pointers or checks of its own.
 */
namespace LannoTro.Setting.Pointer
{
    public class PointerServiceParameters : PointerBase
    {     
        public PointerServiceParameters()
        {               
        }
    }
}
