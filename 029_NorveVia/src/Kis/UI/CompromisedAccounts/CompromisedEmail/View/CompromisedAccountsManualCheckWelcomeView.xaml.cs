/*
 * Code-behind for a user control whose constructor only loads its XAML-defined content through
 * InitializeComponent.
 */
using System.Windows.Controls;
using NorveVia.UI.Core.Visuals.Controls.AutoCompleteTextBox;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.View;

public partial class CompromisedAccountsManualCheckWelcomeView : UserControl
{       
	public CompromisedAccountsManualCheckWelcomeView()
	{
		InitializeComponent();
	}
}
