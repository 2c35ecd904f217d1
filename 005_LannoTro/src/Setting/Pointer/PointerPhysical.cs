/*
 * Holds an index in m_index for derived pointers; it is 0 when the parameterless constructor is
 * used.
 */
namespace LannoTro.Setting.Pointer
{
    public class PointerPhysical : PointerBase
    {
        protected int m_index;

        public PointerPhysical() : base()
        {
        }

        public PointerPhysical(int index) : base()
        {
            m_index = index;
        }
    }
}
