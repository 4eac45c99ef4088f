// Stand-in for Snoop's WindowInfo: no package registry serves Snoop, so this holds only the
// members that Dalrovio calls.
using System;
using System.Diagnostics;

namespace Snoop
{
    /// <summary>
    /// A top-level window and the process that owns it.
    /// </summary>
    public class WindowInfo
    {
        private readonly IntPtr _hwnd;

        public WindowInfo(IntPtr hwnd)
        {
            _hwnd = hwnd;
        }

        public IntPtr HWnd
        {
            get { return _hwnd; }
        }

        public Process OwningProcess
        {
            get
            {
                int processId;
                NativeMethods.GetWindowThreadProcessId(_hwnd, out processId);
                return Process.GetProcessById(processId);
            }
        }

        /// <summary>
        /// True when another process than this one owns the window and has WPF loaded.
        /// </summary>
        public bool IsValidProcess
        {
            get
            {
                try
                {
                    Process process = OwningProcess;
                    if (process.Id == Process.GetCurrentProcess().Id)
                    {
                        return false;
                    }
                    foreach (ProcessModule module in process.Modules)
                    {
                        if (module.ModuleName.StartsWith("PresentationFramework", StringComparison.OrdinalIgnoreCase))
                        {
                            return true;
                        }
                    }
                    return false;
                }
                catch (Exception)
                {
                    // The process has exited, or its modules may not be read (access denied, or
                    // another bitness).
                    return false;
                }
            }
        }
    }
}
