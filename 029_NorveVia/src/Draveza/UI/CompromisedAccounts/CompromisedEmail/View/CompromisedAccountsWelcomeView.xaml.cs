/*
 * Code-behind for the welcome view. Everything it shows is declared in markup, and the constructor
 * only calls InitializeComponent; no named element from that markup exists before that call.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Common.Services.ViewLogging;
using NorveVia.Kis.UI.Common.TransitionAnimations;
using NorveVia.Kis.UI.Common.UserControls;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Framework.UiKit.Icons;
using NorveVia.UI.Framework.UiKit.Themes.LANROTOR;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.View
{
    /// <summary>
    /// Interaction logic for CompromisedAccountsWelcomeView.xaml
    /// </summary>
    public partial class CompromisedAccountsWelcomeView
    {
        public CompromisedAccountsWelcomeView()
        {
            InitializeComponent();
        }
    }
}
