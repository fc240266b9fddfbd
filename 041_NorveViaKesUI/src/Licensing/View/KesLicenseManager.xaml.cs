/*
 * Code-behind for the license manager view; it only loads its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Kes.UI.Licensing.View
{
    public partial class KesLicenseManager : UserControl
    {
        public KesLicenseManager()
        {
            InitializeComponent();
        }
    }
}
