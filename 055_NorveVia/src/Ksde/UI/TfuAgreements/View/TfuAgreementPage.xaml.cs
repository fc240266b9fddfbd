/*
 * Code-behind that only loads the XAML layout of the agreement page.
 */
using System.Windows.Controls;

namespace NorveVia.Ksde.UI.TfuAgreements.View
{
    public partial class TfuAgreementPage : UserControl
    {
        public TfuAgreementPage()
        {
            InitializeComponent();
        }
    }
}
