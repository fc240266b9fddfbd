/*
 * Code-behind that only loads the XAML layout of a region selection control.
 */
using System.Windows.Controls;

namespace NorveVia.Ksde.UI.MainWindow.View
{
    public partial class RegionSelectionCommonView : UserControl
    {
        public RegionSelectionCommonView()
        {
            InitializeComponent();
        }
    }
}
