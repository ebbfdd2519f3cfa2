namespace Autodesk.UIModel
{
    /// <summary>
    /// The expand button of a list-view group header; a click on it changes no selection.
    /// </summary>
    public class UIMListViewGroupExpandButton : UIMItem
    {
    }
}
