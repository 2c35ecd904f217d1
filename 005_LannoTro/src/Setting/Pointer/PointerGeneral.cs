/*
 * Holds an item number in m_index for derived pointers; it stays 0 when the parameterless
 * constructor is used.
 */
namespace LannoTro.Setting.Pointer
{
    public class PointerGeneral : PointerBase
    {
        protected int m_index;

        public PointerGeneral() : base()
        {
        }

        public PointerGeneral(int index) : base()
        {
            m_index = index;
        }
    }
}
