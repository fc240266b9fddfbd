/*
 * Code-behind for the KSN marketing page; the constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace NorveVia.Setup.UI.Shell.Pages.View.Agreements
{
    public partial class KsnMarketingAgreementPage : UserControl
    {
        public KsnMarketingAgreementPage()
        {
            InitializeComponent();
        }
    }
}
