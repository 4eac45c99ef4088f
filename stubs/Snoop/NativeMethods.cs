// Stand-in for Snoop's NativeMethods: no package registry serves Snoop, so this holds only the
// members that Dalrovio calls, over the user32 functions of Windows.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Snoop
{
    public static class NativeMethods
    {
        private delegate bool EnumWindowsProc(IntPtr hwnd, IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern bool EnumWindows(EnumWindowsProc callback, IntPtr lParam);

        [DllImport("user32.dll")]
        internal static extern uint GetWindowThreadProcessId(IntPtr hwnd, out int processId);

        /// <summary>
        /// The handles of all top-level windows on the desktop.
        /// </summary>
        public static IList<IntPtr> ToplevelWindows
        {
            get
            {
                var windows = new List<IntPtr>();
                EnumWindows((hwnd, lParam) =>
                {
                    windows.Add(hwnd);
                    return true;
                }, IntPtr.Zero);
                return windows;
            }
        }
    }
}
