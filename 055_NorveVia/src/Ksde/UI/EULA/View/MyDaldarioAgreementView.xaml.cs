/*
 * Loads its XAML and is tagged INavigatableInBlockedMode, adding no members of its own.
 */
using System.Windows.Controls;
using NorveVia.Ksde.UI.Services.ViewNavigation;

namespace NorveVia.Ksde.UI.EULA.View
{
    public partial class MyDaldarioAgreementView : UserControl, INavigatableInBlockedMode
    {
        public MyDaldarioAgreementView()
        {
            InitializeComponent();
        }
    }
}
