/*
 * Builds the list of WPF windows once, when the view model is made, and offers a command that
 * passes the chosen window's handle, with the navigator's assembly, type name and Go, to the
 * injector.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Dalrovio.Core;
using Snoop;

namespace Dalrovio.UI.Main
{
    internal class ProcessListViewModel : ViewModel
    {
        private readonly IList<WindowInfo> _windows;

        public IList<WindowInfo> Windows
        {
            get { return _windows; }
        }

        public ICommand SelectWindowCommand { get; private set; }

        internal ProcessListViewModel()
        {
            _windows = ProcessHelpers.GetRunningWpfWindows();
            // A null canExecute lets the command run for any parameter; the parameter is cast to
            // WindowInfo, so a bound item of another type throws.
            SelectWindowCommand = new SimpleCommand<WindowInfo>(SelectWindowCommandImpl, null);
        }

        private void SelectWindowCommandImpl(WindowInfo window)
        {
            // Runs NavigationWindow.Go inside the chosen window's process.
            Injector.Launch(window.HWnd, typeof(NavigationWindow).Assembly, typeof(NavigationWindow).FullName, "Go");
        }
    }
}
