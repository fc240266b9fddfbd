/*
 * Code-behind for the product-not-activated page; it only loads its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Kes.UI.Licensing.View
{
    public partial class KesProductNotActivatedPage : UserControl
    {
        public KesProductNotActivatedPage()
        {
            InitializeComponent();
        }
    }
}
