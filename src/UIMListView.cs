namespace Autodesk.UIModel
{
    /// <summary>
    /// Comparison delegate for list view sorting: negative, zero or positive, as with Comparison.
    /// </summary>
    public delegate int ListViewSortMethod(int columnIndex, UIMItem item1, UIMItem item2);
}
