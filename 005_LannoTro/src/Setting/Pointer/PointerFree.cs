/*
 * Adds no sub-pointers or overrides to PointerBase.
 */
namespace LannoTro.Setting.Pointer
{
    public class PointerFree : PointerBase
    {
        public PointerFree() : base()
        {
        }
    }
}
