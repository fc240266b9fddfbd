/*
 * Code-behind for the check result wizard page. The constructor only builds the page's content
 * from its XAML, and no handlers or state are defined here.
 */
using System.Windows;
using System.Windows.Controls;
using NorveVia.Kis.UI.Common.TransitionAnimations;
using NorveVia.UI.Core.Visuals.Controls;
using NorveVia.UI.Core.Visuals.Controls.Wizard;
using NorveVia.UI.Framework.UiKit.Themes.LANROTOR;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.View
{
    /// <summary>
    /// Interaction logic for CompromisedAccountsCheckResultView.xaml
    /// </summary>
    public partial class CompromisedAccountsCheckResultView : WizardPage
    {
        public CompromisedAccountsCheckResultView()
        {
            InitializeComponent();
        }
    }
}
