// Stands for Manina.Windows.Forms.ImageListView (a thumbnail list view, served by no registry): a
// large-icon ListView carrying the settings the designer gives it; SortOrder sorts the items.
using System.Drawing;
using System.Windows.Forms;

namespace Manina.Windows.Forms
{
    public enum SortOrder
    {
        None,
        Ascending,
        Descending
    }

    public class ImageListView : ListView
    {
        private SortOrder _sortOrder;

        public ImageListView()
        {
            View = View.LargeIcon;
        }

        public bool AllowCheckBoxClick { get; set; }

        public bool AllowColumnResize { get; set; }

        public Font ColumnHeaderFont { get; set; }

        public Font GroupHeaderFont { get; set; }

        public string PersistentCacheDirectory { get; set; }

        public long PersistentCacheSize { get; set; }

        public bool UseWIC { get; set; }

        public SortOrder SortOrder
        {
            get => _sortOrder;
            set
            {
                _sortOrder = value;
                Sorting = (System.Windows.Forms.SortOrder)(int)value;
            }
        }
    }
}
