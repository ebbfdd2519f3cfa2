/*
 * A combo box whose mouse wheel and Up/Down keys step the selection to the next enabled UIMItem
 * while the drop-down is closed. Its items notify the view model again when the already-selected
 * item is clicked. Stepping switches the UIMSelector's ChangeNotifyMode to Delay around the index
 * change and then back to Immediate. Opening the drop-down through the template's toggle button
 * first commits any delayed selection.
 */
using System.Windows;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Autodesk.UIModel
{
    /// <summary>
    /// This class overrides some behaviors for itself and UIMComboboxItem.
    /// 1. The mouse wheel won't popup the combobox, it changes the selection directly.
    /// 2. Pressing up and down arrow keys changes the selection directly without popping up the combobox.
    /// 3. If the combobox is clicked on, instead of popping up the dropdown, it falls back to the default behavior.
    /// </summary>
    internal class UIMCombobox : ComboBox
    {
        /// <summary>
        /// Preview events run before the base control's own handling, so marking them handled stops
        /// its default wheel and arrow-key behavior.
        /// </summary>
        public UIMCombobox()
        {
            PreviewMouseWheel += ComboBox_PreviewMouseWheel;
            PreviewKeyDown += UIMCombobox_PreviewKeyDown;
        }

        /// <summary>
        /// Every generated item container is a UIMComboBoxItem, so its click override applies.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new UIMComboBoxItem();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The template must name a ToggleButton "toggleButton"; if none is found, the open and
            // close handlers are not attached.
            ToggleButton toggleBtn = this.Template.FindName("toggleButton", this) as ToggleButton;
            if (toggleBtn != null)
            {
                // Removing each handler before adding it keeps one subscription each if the
                // template is applied more than once.
                toggleBtn.Checked -= ComboBox_ButtonChecked;
                toggleBtn.Checked += ComboBox_ButtonChecked;
                toggleBtn.Unchecked -= ComboBox_ButtonUnchecked;
                toggleBtn.Unchecked += ComboBox_ButtonUnchecked;
            }
        }

        /// <summary>
        /// Walks from curIndex by step, which is +1 or -1, and returns the first index whose item
        /// is an enabled UIMItem, or -1 once it runs off either end. Example: with four items, item
        /// 2 disabled, curIndex 1 and step 1, index 2 is skipped and 3 is returned. With
        /// SelectedIndex -1 and step 1 the walk starts at 0.
        /// </summary>
        private int FindNextIndex(int curIndex, int step)
        {
            for (int i = curIndex + step; i < Items.Count && i >= 0; i += step)
            {
                UIMItem it = Items[i] as UIMItem;
                if (it != null && it.IsEnabled)
                {
                    return i;
                }
            }
            return -1;
        }

        private void ComboBox_ButtonChecked(object sender, RoutedEventArgs e)
        {
            var selector = DataContext as UIMSelector;
            if (selector != null)
            {
                // Commits the pending Delay-mode selection before the list opens.
                selector.CommitDelayedSelection();
            }
            IsDropDownOpen = true;
        }

        private void ComboBox_ButtonUnchecked(object sender, RoutedEventArgs e)
        {
            IsDropDownOpen = false;
        }

        private void ComboBox_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (IsDropDownOpen)
            {
                return;
            }

            var selector = DataContext as UIMSelector;
            if (selector == null)
            {
                return;
            }

            selector.ChangeNotifyMode = EChangeNotifyMode.Delay;
            // A negative Delta (wheel down) moves forward and a positive one moves back.
            var nextIndex = FindNextIndex(SelectedIndex, e.Delta < 0 ? 1 : -1);
            if (nextIndex != -1)
            {
                SelectedIndex = nextIndex;
            }
            // Marked handled even when no enabled item was found, so the event goes no further.
            e.Handled = true;

            selector.ChangeNotifyMode = EChangeNotifyMode.Immediate;
        }

        private void UIMCombobox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Other keys, and the arrows while the list is open, fall through to the default
            // handling.
            if (!IsDropDownOpen && (e.Key == Key.Up || e.Key == Key.Down))
            {
                var selector = DataContext as UIMSelector;
                if (selector == null)
                {
                    // Without a UIMSelector data context the key is left unhandled, so the default
                    // arrow behavior runs.
                    return;
                }

                selector.ChangeNotifyMode = EChangeNotifyMode.Delay;
                var nextIndex = FindNextIndex(SelectedIndex, e.Key == Key.Down ? 1 : -1);
                if (nextIndex != -1)
                {
                    SelectedIndex = nextIndex;
                }

                selector.ChangeNotifyMode = EChangeNotifyMode.Immediate;
                e.Handled = true;
            }
        }
    }


    internal class UIMComboBoxItem : ComboBoxItem
    {
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            // The index is recorded before base processing so that a click on the already-selected
            // item can be detected.
            var selector = ItemsControl.ItemsControlFromItemContainer(this) as Selector;
            var oldIndex = selector.SelectedIndex;
            base.OnMouseLeftButtonUp(e);
            // When clicking the selected item again, invoke the couterpart in default WPF behavior,
            // which actually does nothing.
            if (selector.SelectedIndex == oldIndex)
            {
                // Sends the current index through SelectedIndexSet again, so the view model is
                // told of the re-click.
                var viewModel = selector.DataContext as UIMSelector;
                viewModel?.SelectedIndexSet(viewModel.SelectedIndex);
            }
        }
    }
}
