/*
 * Hosts the navigator window and the static entry that attaches it to a running WPF application.
 * Go hooks assembly resolution, then, on the UI dispatcher, finds the first Viewport3D under the
 * main window, checks its camera and opens a window whose view model wraps that viewport. Any
 * failure shows a message and opens a window with no scene instead. The window's left and top are
 * saved to settings on closing and restored when the next window is created.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Media3D;
using System.Windows.Threading;
using Dalrovio.Core;

namespace Dalrovio.UI
{
    public partial class NavigationWindow : Window
    {
        private static readonly string[] ResolvableAssemblies = new[] { "Dalrovio.Core", "IconLib", "System.Windows.Interactivity" };

        public static NavigationWindow Instance { get; set; }

        public NavigationWindow()
        {
            // These dictionaries merge into the application-wide resources, so the host's windows
            // see them too, or into this window's own when the process has no Application. They
            // are added again for each navigator window created.
            ResourceDictionary resources = Application.Current == null ? Resources : Application.Current.Resources;
            resources.MergedDictionaries.Add(NavigatorHelpers.LoadResourceDictionary("/Dalrovio;component/Resources/Images/Images.xaml"));
            resources.MergedDictionaries.Add(NavigatorHelpers.LoadResourceDictionary("/Dalrovio;component/Resources/Style/Border.xaml"));
            resources.MergedDictionaries.Add(NavigatorHelpers.LoadResourceDictionary("/Dalrovio;component/Resources/Style/Button.xaml"));
            resources.MergedDictionaries.Add(NavigatorHelpers.LoadResourceDictionary("/Dalrovio;component/Resources/Style/HeaderedContentControl.xaml"));
            resources.MergedDictionaries.Add(NavigatorHelpers.LoadResourceDictionary("/Dalrovio;component/Resources/Style/ItemsControl.xaml"));
            resources.MergedDictionaries.Add(NavigatorHelpers.LoadResourceDictionary("/Dalrovio;component/Resources/Style/TabControl.xaml"));
            resources.MergedDictionaries.Add(NavigatorHelpers.LoadResourceDictionary("/Dalrovio;component/Resources/Style/Expander.xaml"));
            resources.MergedDictionaries.Add(NavigatorHelpers.LoadResourceDictionary("/Dalrovio;component/Resources/Style/HeaderedContentControl.xaml"));
            resources.MergedDictionaries.Add(NavigatorHelpers.LoadResourceDictionary("/Dalrovio;component/Resources/Resources.xaml"));
            InitializeComponent();
            // A placeholder without a scene. ShowNavigator's object initializer replaces it, since
            // initializers run after the constructor.
            DataContext = new NavigationViewModel(null);
            // The most recently created window becomes Instance.
            Instance = this;
            RecoverPosition();
        }

        public static void Go()
        {
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomainAssemblyResolve;
            // Subscribing first lets the listed assemblies be found beside this one when
            // ShowNavigator and the window need them.
            ShowNavigator();
        }

        public static void ShowNavigator(Viewport3D viewport3D)
        {
            // A null viewport skips these checks and opens a navigator with no scene.
            if (viewport3D != null)
            {
                if (viewport3D.Camera == null)
                {
                    CrashInitNavigation("Camera must be non-null.");
                    return;
                }
                var camera = viewport3D.Camera as ProjectionCamera;
                if (camera == null)
                {
                    CrashInitNavigation("Camera must be a ProjectionCamera");
                    return;
                }
                // Transform3D.Identity is a shared frozen instance, so the camera gets a new
                // MatrixTransform3D of its own, which is also identity.
                if (camera.Transform == Transform3D.Identity)
                {
                    camera.Transform = new MatrixTransform3D();
                }
            }
            var viewModel = new NavigationViewModel(viewport3D);
            var window = new NavigationWindow { DataContext = viewModel };
            window.Show();
        }

        private static void ShowNavigator()
        {
            Dispatcher dispatcher = Application.Current == null ? Dispatcher.CurrentDispatcher : Application.Current.Dispatcher;
            // Off the dispatcher's thread, Invoke reruns this method on that thread and waits for
            // it to finish.
            if (dispatcher.CheckAccess())
            {
                // Only the first viewport found is used.
                var viewports = NavigatorHelpers.FindVisualChild<Viewport3D>(Application.Current == null ? null : Application.Current.MainWindow, null).ToList();
                if (viewports.Count > 0)
                {
                    ShowNavigator(viewports[0]);
                    return;
                }
                CrashInitNavigation("This application does not contain a viewport");
                return;
            }
            dispatcher.Invoke(new Action(ShowNavigator));
        }

        private static void CrashInitNavigation(string error)
        {
            MessageBox.Show(error);
            // After the message, a window without a scene still opens, showing the process list.
            ShowNavigator(null);
        }

        private static Assembly CurrentDomainAssemblyResolve(object sender, ResolveEventArgs args)
        {
            string directory = Path.GetDirectoryName(typeof(NavigationWindow).Assembly.Location);
            // The simple name is everything before the first comma, e.g. "Dalrovio.Core" from
            // "Dalrovio.Core, Version=..., Culture=neutral".
            string name = args.Name.Split(',')[0];
            string path = Path.Combine(directory, name) + ".dll";
            // Matching is by substring of a listed name, and the file must exist beside this
            // assembly. For example, "IconLib" resolves to IconLib.dll in that directory.
            if (ResolvableAssemblies.Any(name.Contains) && File.Exists(path))
            {
                return Assembly.LoadFile(path);
            }
            // Returning null leaves other assemblies, and names with no file here such as
            // satellite resource assemblies, to the runtime's normal resolution.
            return null;
        }

        public void CloseWindow()
        {
            // When this is the application's main window, closing it shuts the whole application
            // down; any other instance just closes.
            if (Application.Current != null && Application.Current.MainWindow == this)
            {
                Application.Current.Shutdown();
                return;
            }
            Close();
        }

        private void NavigatorWindowClosing(object sender, CancelEventArgs e)
        {
            // Saving here pairs with RecoverPosition, so the next window opens where this one
            // closed.
            SavePosition();
        }

        private void RecoverPosition()
        {
            Left = Properties.Settings.Default.WindowLeft;
            Top = Properties.Settings.Default.WindowTop;
        }

        private void SavePosition()
        {
            Properties.Settings.Default.WindowLeft = Left;
            Properties.Settings.Default.WindowTop = Top;
            // Save persists the user settings; without it, the values would last only for this
            // process.
            Properties.Settings.Default.Save();
        }
    }
}
