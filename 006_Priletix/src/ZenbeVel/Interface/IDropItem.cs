using System.Windows.Forms;

namespace ZenbeVel.Interface
{
    /// <summary>
    /// 파일을 드래그 해서 컨트롤에 넣을때, 데이터 기반으로 폼을 만들어야 할때 답을 해야 한다.
    /// </summary>
    public interface IDropItem
    {
        /// <summary>
        /// Returns the control built from the dropped item.
        /// </summary>
        Control Drop(object item);
    }
}
