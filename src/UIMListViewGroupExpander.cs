/*
 * Expander used as a list view group header that turns mouse presses and keyboard navigation into
 * selection of the group and, where possible, one of its cells. Both paths read the group item
 * from the CollectionViewGroup's Name and hand off to ClickOnGroupHeader.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Data;

namespace Autodesk.UIModel
{
    public class UIMListViewGroupExpander : Expander
    {
        override protected void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            // When the data context or its Name is not of the expected type, the press is left
            // alone.
            CollectionViewGroup aViewGroup = DataContext as CollectionViewGroup;
            if (aViewGroup == null)
                return;
            UIMListViewGroupItem activateItem = aViewGroup.Name as UIMListViewGroupItem;
            if (activateItem == null)
                return;

            UIMItem aCellItem = UIMListViewUtil.GetClickItem(e, activateItem);
            if (aCellItem == null)
                return;

            ClickOnGroupHeader(activateItem, aCellItem);
        }

        protected override void OnPreviewGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            // Only focus that arrives while Tab or an arrow key is held counts as keyboard
            // navigation; focus from clicks or code is ignored.
            if (Keyboard.IsKeyDown(Key.Tab) == false && Keyboard.IsKeyDown(Key.Down) == false && Keyboard.IsKeyDown(Key.Up) == false && Keyboard.IsKeyDown(Key.Right) == false && Keyboard.IsKeyDown(Key.Left) == false)
                return;

            CollectionViewGroup aViewGroup = DataContext as CollectionViewGroup;
            if (aViewGroup == null)
                return;
            UIMListViewGroupItem activateItem = aViewGroup.Name as UIMListViewGroupItem;
            if (activateItem == null)
                return;
            if (activateItem.ParentList == null)
                return;

            if (e.OriginalSource == this)
                return;

            // May be null when focus lands on an element without a UIMItem data context; the group
            // is then selected without a cell.
            UIMItem aCellItem = (e.OriginalSource as FrameworkElement)?.DataContext as UIMItem;
            using (new Autodesk.UIModel.Util.KeyboardFocusBlocker())
            {
                ClickOnGroupHeader(activateItem, aCellItem);
            }
        }

        private static void ClickOnGroupHeader(UIMListViewGroupItem activateItem, UIMItem cellItem)
        {
            if (!activateItem.IsSelectable)
                return;

            // Presses on the expand button do not change the selection.
            if (cellItem is UIMListViewGroupExpandButton)
                return;

            activateItem.ParentList.SelectedGroupItem = activateItem;

            if (cellItem != null && cellItem.IsActivatableInContainer)
            {
                activateItem.SelectedItem = cellItem;
            }
        }
    }
}
