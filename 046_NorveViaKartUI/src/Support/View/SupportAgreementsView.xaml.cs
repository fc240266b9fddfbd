/*
 * Code-behind for the support agreements view, which only loads its XAML in the constructor.
 */
#nullable enable
namespace NorveVia.Kart.UI.Support.View
{
    using System.Windows.Controls;

    public partial class SupportAgreementsView : UserControl
    {
        public SupportAgreementsView()
        {
            InitializeComponent();
        }
    }
}
