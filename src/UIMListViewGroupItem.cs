namespace Autodesk.UIModel
{
    /// <summary>
    /// A group row of a list view; selecting it may also select one of its cells.
    /// </summary>
    public class UIMListViewGroupItem : UIMListViewItem
    {
        public UIMListView? ParentList { get; set; }

        public bool IsSelectable { get; set; } = true;

        public UIMItem? SelectedItem { get; set; }
    }
}
