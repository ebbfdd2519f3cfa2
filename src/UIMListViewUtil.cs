using System.Windows;
using System.Windows.Input;

namespace Autodesk.UIModel
{
    /// <summary>
    /// Helpers for the list view's controls.
    /// </summary>
    static class UIMListViewUtil
    {
        /// <summary>
        /// The UIMItem in the DataContext of the clicked element when it is one of groupItem's
        /// cells, at any depth; else null.
        /// </summary>
        public static UIMItem? GetClickItem(MouseButtonEventArgs e, UIMListViewGroupItem groupItem)
        {
            UIMItem? cellItem = (e.OriginalSource as FrameworkElement)?.DataContext as UIMItem;
            for (UIMItem? owner = cellItem?.Parent; owner != null; owner = owner.Parent)
            {
                if (owner == groupItem)
                {
                    return cellItem;
                }
            }
            return null;
        }
    }
}
