using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kis.UI.Settings.View.PremiumServices.RemoteControlDetection;

/// <summary>
/// The remote-control detection settings page (plainest view: no file gives its markup), which the
/// remote-control detection launcher shows in the main window.
/// </summary>
public sealed partial class RemoteControlDetectionSettingsPage : ConfirmationSettingsControl
{
	public RemoteControlDetectionSettingsPage()
	{
		InitializeComponent();
	}
}
