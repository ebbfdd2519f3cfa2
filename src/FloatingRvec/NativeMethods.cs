/*
 * User32 P/Invoke declarations: one returns the foreground window handle, and the other returns
 * the thread that created a window and writes its process id to processId.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.UIModel.FloatingRvec
{
    internal static class NativeMethods
    {
        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow", ExactSpelling = true, CharSet = CharSet.Auto)]
        internal static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll", EntryPoint = "GetWindowThreadProcessId", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern int GetWindowThreadProcessId(IntPtr handle, out int processId);
    }
}
