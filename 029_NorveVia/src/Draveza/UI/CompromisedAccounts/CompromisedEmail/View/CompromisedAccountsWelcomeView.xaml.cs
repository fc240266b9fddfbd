using System.Windows.Controls;
using NorveVia.Draveza.UI.Common.Services.ViewLogging;
using NorveVia.Draveza.UI.Common.TransitionAnimations;
using NorveVia.Draveza.UI.Common.UserControls;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Framework.UiKit.Icons;
using NorveVia.UI.Framework.UiKit.Themes.LANROTOR;

namespace NorveVia.Draveza.UI.CompromisedAccounts.CompromisedEmail.View
{
    /// <summary>
    /// Interaction logic for CompromisedAccountsWelcomeView.xaml
    /// </summary>
    public partial class CompromisedAccountsWelcomeView
    {
        /// <summary>
        /// InitializeComponent must run first, because it creates the CompromisedAccountMenu tab
        /// menu declared in the XAML and assigns its field.
        /// </summary>
        public CompromisedAccountsWelcomeView()
        {
            InitializeComponent();
        }
    }
}
