/*
 * Holds a single data object set by Copy and returns it from GetData only when its runtime type
 * equals the requested type exactly; a subclass or an empty slot gives null.
 */
namespace RendaLia
{
    public class ObjectManager
    {
        private ObvaRo.Data.Base_Class.BaseData m_data;
        public void Copy(ObvaRo.Data.Base_Class.BaseData data)
        {
            m_data = data;
        }
        public ObvaRo.Data.Base_Class.BaseData GetData(System.Type type)
        {
            if (m_data == null)
            {
                return null;
            }
            if (m_data.GetType() != type)
            {
                return null;
            }
            return m_data;
        }
    }
}
