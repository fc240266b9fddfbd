/*
 * Code-behind that only loads the view's XAML layout through InitializeComponent.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Migration.View
{
    public partial class SaasTiersComparisionView : UserControl
    {
        public SaasTiersComparisionView()
        {
            InitializeComponent();
        }
    }
}
