using System;
using System.Windows;
using Dalrovio.UI;

namespace SceneHost
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void WindowContentRendered(object sender, EventArgs e)
        {
            // The scene is shown by now, so the navigator finds this window's viewport and lights.
            NavigationWindow.Go();
        }
    }
}
