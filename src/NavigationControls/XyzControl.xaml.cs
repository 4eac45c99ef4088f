/*
 * Code-behind for the XYZ nudge control; it only loads its XAML.
 */
using System.Windows.Controls;

namespace Dalrovio.UI.NavigationControls
{
    public partial class XyzControl : UserControl
    {
        public XyzControl()
        {
            InitializeComponent();
        }
    }
}
