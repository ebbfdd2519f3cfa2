using System;
using System.Windows;
using System.Windows.Input;

namespace Autodesk.UIModel.Util
{
    /// <summary>
    /// Before profile switching, we don't want any control with keyboard focus,
    /// because, after switching, the original keyboard focus is lost.
    /// </summary>
    public sealed class KeyboardFocusBlocker : IDisposable
    {
        /// <summary>
        /// Counts live blockers across all instances; IsActive stays true until every one has been
        /// disposed.
        /// </summary>
        private static int Counter;

        public static bool IsActive
        {
            get
            {
                return Counter > 0;
            }
        }

        public KeyboardFocusBlocker()
        {
            Counter++;
            InputManager.Current.PreProcessInput += InputManager_PreProcessInput;
        }

        /// <summary>
        /// Dispose must be called exactly once per instance, because each call decrements the
        /// shared counter.
        /// </summary>
        public void Dispose()
        {
            InputManager.Current.PreProcessInput -= InputManager_PreProcessInput;
            Counter--;
        }

        private void InputManager_PreProcessInput(object sender, PreProcessInputEventArgs e)
        {
            // Marking the preview focus event as handled stops the focus change from taking place.
            if (e.StagingItem.Input.RoutedEvent == Keyboard.PreviewGotKeyboardFocusEvent)
            {
                e.StagingItem.Input.Handled = true;
            }
        }
    }
}
