/*
 * Code-behind for the camera view; it only loads its XAML.
 */
using System.Windows.Controls;

namespace Dalrovio.UI.NavigationElements
{
    public partial class CameraView : UserControl
    {
        public CameraView()
        {
            InitializeComponent();
        }
    }
}
