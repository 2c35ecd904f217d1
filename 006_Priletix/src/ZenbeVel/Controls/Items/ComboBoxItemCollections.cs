using System.Collections;
using System.Collections.Generic;

namespace ZenbeVel.Controls.Items
{
    /// <summary>
    /// List of combo box entries, usable as a DataSource.
    /// </summary>
    public class ComboBoxItemCollections : List<ComboBoxItem>
    {
        /// <summary>
        /// Sorts the entries by Value, ascending; the values must be of one comparable type.
        /// </summary>
        public void SortA()
        {
            Sort((a, b) => Comparer.Default.Compare(a.Value, b.Value));
        }
    }
}
