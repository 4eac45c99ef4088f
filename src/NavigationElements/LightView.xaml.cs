/*
 * Code-behind for the light view; it only loads its XAML.
 */
using System.Windows.Controls;

namespace Dalrovio.UI.NavigationElements
{
    public partial class LightView : UserControl
    {
        public LightView()
        {
            InitializeComponent();
        }
    }
}
