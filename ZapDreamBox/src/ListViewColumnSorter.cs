using System.Collections;
using System.Windows.Forms;
using ZapDreamBoxLibrary.Helper;

namespace ZapDreamBox
{
    /// <summary>
    /// Sorts ListViewItems on the text of one column.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        // Typed as NumberCaseInsensitiveComparer so its hiding Compare, which compares all-digit
        // texts as numbers, runs instead of the base one.
        private readonly NumberCaseInsensitiveComparer _objectCompare;

        public ListViewColumnSorter()
        {
            _objectCompare = new NumberCaseInsensitiveComparer();
            SortColumn = 0;
            Order = SortOrder.None;
        }

        /// <summary>
        /// Index of the column (sub-item) compared.
        /// </summary>
        public int SortColumn { get; set; }

        /// <summary>
        /// Ascending, Descending, or None (every pair compares equal).
        /// </summary>
        public SortOrder Order { get; set; }

        public int Compare(object x, object y)
        {
            var itemX = (ListViewItem) x;
            var itemY = (ListViewItem) y;

            var result = _objectCompare.Compare(itemX.SubItems[SortColumn].Text, itemY.SubItems[SortColumn].Text);

            if (Order == SortOrder.Ascending)
            {
                return result;
            }

            if (Order == SortOrder.Descending)
            {
                return -result;
            }

            return 0;
        }
    }
}
