using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kis.UI.Settings.View.Protection.AntiTheft;

/// <summary>
/// The anti-theft settings page (plainest view: no file gives its markup), shown for
/// <c>AntiTheftSettingsViewModel</c> as the other protection settings pages are.
/// </summary>
public sealed partial class AntiTheftSettingsPage : ConfirmationSettingsControl
{
	public AntiTheftSettingsPage()
	{
		InitializeComponent();
	}
}
