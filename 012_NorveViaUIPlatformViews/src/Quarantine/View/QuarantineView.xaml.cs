/*
 * Code-behind for the quarantine view control; it only loads its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.UI.Platform.Views.Quarantine.View
{
    public partial class QuarantineView : UserControl
    {
        public QuarantineView()
        {
            InitializeComponent();
        }
    }
}
