namespace Autodesk.UIModel
{
    /// <summary>
    /// Comparison delegate for list view sorting: negative, zero or positive, as with Comparison.
    /// </summary>
    public delegate int ListViewSortMethod(int columnIndex, UIMItem item1, UIMItem item2);

    /// <summary>
    /// A list view whose Items are its rows.
    /// </summary>
    public class UIMListView : UIMComplexItem
    {
        private int _NextId;

        public UIMListViewColumnDefinition? ColumnDefinition { get; set; }

        public UIMListViewGroupItem? SelectedGroupItem { get; set; }

        /// <summary>
        /// The next number of the list view's counter, from 0.
        /// </summary>
        public int NextId()
        {
            return _NextId++;
        }
    }
}
