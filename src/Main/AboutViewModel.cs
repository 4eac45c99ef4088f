/*
 * Supplies the About panel with the application's version and a command that opens a given link by
 * starting a process on its absolute URI.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Input;
using Dalrovio.Core;

namespace Dalrovio.UI.Main
{
    internal class AboutViewModel : ViewModel
    {
        private string _applicationVersion;

        public string ApplicationVersion
        {
            get
            {
                if (string.IsNullOrEmpty(_applicationVersion))
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    Version version = assembly.GetName().Version;
                    _applicationVersion = string.Format("{0}.{1}", version.Major, version.Minor);
                }
                return _applicationVersion;
            }
        }

        public ICommand OpenLinkCommand { get; private set; }

        internal AboutViewModel()
        {
            OpenLinkCommand = new SimpleCommand<Uri>(OpenLinkCommandImpl, null);
        }

        private void OpenLinkCommandImpl(Uri uri)
        {
            Process.Start(new ProcessStartInfo(uri.AbsoluteUri));
        }
    }
}
