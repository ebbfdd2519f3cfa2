/*
 * Two input helpers built on WPF routed input. UIFocusLocker sets one static flag for its
 * lifetime, and while that flag is set, every element passed to RegisterFocusLocker has its
 * PreviewLostKeyboardFocus marked handled, so focus stays put inside a using block.
 * UIKeyboardEventMonitor is a lazily created shared instance. Between BeginMonitoringKeyboardEvent
 * and EndMonitoringKeyboardEvent it listens to the input manager and records whether the chosen
 * routed event ended up handled.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace Autodesk.UIModel
{
    // Usage:
    //using ( new UIFocusLocker() )
    //{
    //  ...do softkey actions
    //}
    //
    // or
    //UIFocusLocker locker = new UIFocusLocker();
    // ... do actions
    // locker.Dispose();

    class UIFocusLocker : IDisposable
    {
        /// <summary>
        /// Shared by all instances and all registered elements; the constructor sets it and Dispose
        /// clears it.
        /// </summary>
        private static bool _FocusLocked = false;

        internal UIFocusLocker()
        {
            _FocusLocked = true;
        }

        public void Dispose ()
        {
            _FocusLocked = false;
        }

        internal static void RegisterFocusLocker(UIElement ui)
        {
            ui.PreviewLostKeyboardFocus += _UIElement_PreviewLostKeyboardFocus;
        }

        internal static void UnRegisterFocusLocker(UIElement ui)
        {
            ui.PreviewLostKeyboardFocus -= _UIElement_PreviewLostKeyboardFocus;
        }

        /// <summary>
        /// Marking the preview event handled stops the focus change while the flag is set; when the
        /// flag is clear the event passes untouched.
        /// </summary>
        private static void _UIElement_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (_FocusLocked)
            {
                e.Handled = true;
            }
        }
    }

    public class UIKeyboardEventMonitor
    {
        private UIKeyboardEventMonitor()
        {
        }

        RoutedEvent? _MonitoringKeyboardEvent = null;

        public bool? KeyboardEventHandled
        {
            get;
            private set;
        }

        static UIKeyboardEventMonitor? _Current = null;

        public static UIKeyboardEventMonitor Current
        {
            get
            {
                if (_Current == null)
                {
                    _Current = new UIKeyboardEventMonitor();
                }

                return _Current!;
            }
        }

        /// <summary>
        /// Runs after each input is processed; only inputs whose routed event matches the monitored
        /// one update the result, so the last matching input wins.
        /// </summary>
        private void KeyboardEventMonitor_PostNotifyInput(object? sender, NotifyInputEventArgs e)
        {
            if (e.StagingItem.Input.RoutedEvent == _MonitoringKeyboardEvent)
            {
                KeyboardEventHandled = e.StagingItem.Input.Handled;
            }
        }

        public void BeginMonitoringKeyboardEvent(RoutedEvent routedEvent)
        {
            _MonitoringKeyboardEvent = routedEvent;
            InputManager.Current.PostNotifyInput += KeyboardEventMonitor_PostNotifyInput;
        }

        /// <summary>
        /// Resets the result to null so a later read cannot see a value from an earlier session;
        /// each Begin adds a subscription, so Begin and End calls should be paired.
        /// </summary>
        public void EndMonitoringKeyboardEvent()
        {
            _MonitoringKeyboardEvent = null;
            KeyboardEventHandled = null;
            InputManager.Current.PostNotifyInput -= KeyboardEventMonitor_PostNotifyInput;
        }
    }
}
