/*
 * Code-behind for the process list view; it only loads its XAML.
 */
using System.Windows.Controls;

namespace Dalrovio.UI.Main
{
    public partial class ProcessListView : UserControl
    {
        public ProcessListView()
        {
            InitializeComponent();
        }
    }
}
