using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Ksde.UI.Licensing.View
{
    /// <summary>
    /// Interaction logic for LicenseView.xaml
    /// </summary>
    public partial class LicenseView : UserControl
    {
        /// <summary>
        /// Only loads the XAML; the view holds no code-behind logic of its own.
        /// </summary>
        public LicenseView()
        {
            InitializeComponent();
        }
    }
}
