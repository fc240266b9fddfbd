/*
 * A WPF user control whose constructor only loads the layout declared in its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Ksde.UI.MainWindow.View
{
    /// <summary>
    /// Interaction logic for UnsupportedProviderView.xaml
    /// </summary>
    public partial class UnsupportedProviderView : UserControl
    {

        public UnsupportedProviderView()
        {
            // Builds the elements from the markup; named ones are null before this call.
            InitializeComponent();
        }
    }
}
