/*
 * Code-behind for the account check view. Its only logic is the constructor's InitializeComponent
 * call, which creates the markup-defined elements and wires up the names declared there.
 */
using System.Windows;
using System.Windows.Controls;
using NorveVia.Kis.UI.Common.UserControls;
using NorveVia.Kis.UI.Common.UserControls.Services;
using NorveVia.UI.Core.Visuals.Controls.Wizard;
using NorveVia.UI.Framework.UiKit.Controls;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.View
{
    /// <summary>
    /// Interaction logic for CompromisedAccountsCheckView.xaml
    /// </summary>
    public partial class CompromisedAccountsCheckView
    {
        public CompromisedAccountsCheckView()
        {
            InitializeComponent();
        }
    }
}
