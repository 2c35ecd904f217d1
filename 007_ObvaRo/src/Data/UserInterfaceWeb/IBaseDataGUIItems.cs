/*
 * Exposes a settable Items collection of type BaseDataGUIList.
 */
namespace ObvaRo.Data.UserInterfaceWeb
{
    public interface IBaseDataGUIItems
    {
        BaseDataGUIList Items { get; set; }
    }
}
