/*
 * User32 P/Invoke declarations that read and write a window's long value by index and move
 * keyboard focus to a window handle. Only the reader and SetFocus record the last Win32 error.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.UIModel
{
    internal static class NativeMethods
    {
        [DllImport("user32.dll", EntryPoint = "GetWindowLongPtr", SetLastError = true)]
        internal static extern uint GetWindowLongPtr(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll", EntryPoint = "SetWindowLongPtr")]
        internal static extern int SetWindowLongPtr(IntPtr hWnd, int nIndex, uint dwNewLong);

        [DllImport("user32.dll", EntryPoint = "SetFocus", SetLastError = true)]
        internal static extern IntPtr SetFocus(IntPtr hWnd);
    }
}
