/*
 * Declares card properties, all typed as object; name, description, icon_name and id are
 * read-only.
 */
namespace ObvaRo.Data.UserInterfaceWeb
{
    public interface ICard
    {
        object name { get; }
        object description { get; }
        object routeTo { get; set; }
        object icon_name { get; }
        object button_text { get; set; }
        object className { get; set; }
        object id { get; }
        object summaryId { get; set; }
    }
}
