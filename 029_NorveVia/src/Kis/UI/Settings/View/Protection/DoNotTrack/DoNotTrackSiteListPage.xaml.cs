using System.Windows.Markup;
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kis.UI.Settings.View.Protection.DoNotTrack;

public partial class DoNotTrackSiteListPage : ConfirmationSettingsControl, IComponentConnector
{
	/// <summary>
	/// Loads the markup of the anti-tracking partner or incompatible site list. No other code-behind logic.
	/// </summary>
	public DoNotTrackSiteListPage()
	{
		InitializeComponent();
	}
}
