using System;

namespace Autodesk.UIModel
{
    /// <summary>
    /// Contains static methods that make calls to the native WIN32 APIs.
    /// </summary>
    internal static class WIN32Helper
    {
        private const int GWL_STYLE = -16;
        private const int GWL_EXSTYLE = -20;

        private const uint WS_POPUP = 0x80000000;
        private const uint WS_SYSMENU = 0x00080000;

        private const uint WS_EX_NOACTIVATE = 0x08000000;
        private const uint WS_EX_TOOLWINDOW = 0x00000080;

        /// <summary>
        /// Makes the window a popup without a system menu and marks it as a tool window, which
        /// keeps it off the taskbar and the Alt+Tab list.
        /// </summary>
        public static void AdjustHudWindowStyle(System.IntPtr hWnd)
        {
            // Each style word is read, changed and written back, so bits other than the ones named
            // here are kept.
            uint dwStyle = NativeMethods.GetWindowLongPtr(hWnd, GWL_STYLE);

            dwStyle = (dwStyle | WS_POPUP) & ~(WS_SYSMENU);

            NativeMethods.SetWindowLongPtr(hWnd, GWL_STYLE, dwStyle);

            uint dwExStyle = NativeMethods.GetWindowLongPtr(hWnd, GWL_EXSTYLE);

            dwExStyle = dwExStyle | WS_EX_TOOLWINDOW;

            NativeMethods.SetWindowLongPtr(hWnd, GWL_EXSTYLE, dwExStyle);
        }

        /// <summary>
        /// Adds or removes the WS_EX_NOACTIVATE bit value in the window's extended style bits,
        /// so that a click does not activate the window, or does so again.
        /// </summary>
        public static void DisableWindow(System.IntPtr hWnd, bool bDisable)
        {
            uint dwStyle = NativeMethods.GetWindowLongPtr(hWnd, GWL_EXSTYLE);

            if (bDisable == true)
            {
                dwStyle |= WS_EX_NOACTIVATE;
            }
            else
            {
                dwStyle &= ~(WS_EX_NOACTIVATE);
            }

            NativeMethods.SetWindowLongPtr(hWnd, GWL_EXSTYLE, dwStyle);
        }
    }
}
