/*
 * A contract for a tree item: named, described, with an icon and tag, an enable flag and child
 * list access, adding and deleting.
 */
using System.Collections.Generic;

namespace GooglePolymer.Interface
{
    public interface IPolymerElement
    {
        object Tag { get; }
        System.Drawing.Image Icon { get; }
        string Name { get; set; }
        string Description { get; set; }
        IList<IPolymerElement> GetItems();
        void Delete();
        void Add(IPolymerElement item);
        bool Enable { get; set; }
    }
}
