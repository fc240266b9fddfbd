using System.Windows.Controls;
using NorveVia.Ksde.UI.Services.ViewNavigation;

namespace NorveVia.Ksde.UI.EULA.View
{
    public partial class VpnStatementView : UserControl, INavigatableInBlockedMode
    {
        /// <summary>
        /// Marked INavigatableInBlockedMode, as MyDaldarioAgreementView is too.
        /// </summary>
        public VpnStatementView()
        {
            InitializeComponent();
        }
    }
}
