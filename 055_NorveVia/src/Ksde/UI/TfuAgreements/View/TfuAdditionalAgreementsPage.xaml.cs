/*
 * Code-behind that only loads the XAML layout of the additional agreements page.
 */
using System.Windows.Controls;

namespace NorveVia.Ksde.UI.TfuAgreements.View
{
    public partial class TfuAdditionalAgreementsPage : UserControl
    {
        public TfuAdditionalAgreementsPage()
        {
            InitializeComponent();
        }
    }
}
