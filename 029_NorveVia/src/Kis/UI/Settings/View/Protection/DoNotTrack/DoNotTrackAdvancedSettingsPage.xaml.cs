using System.Windows.Markup;
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kis.UI.Settings.View.Protection.DoNotTrack;

public partial class DoNotTrackAdvancedSettingsPage : ConfirmationSettingsControl, IComponentConnector
{
	/// <summary>
	/// Loads the markup of the anti-tracking advanced settings page. No other code-behind logic.
	/// </summary>
	public DoNotTrackAdvancedSettingsPage()
	{
		InitializeComponent();
	}
}
