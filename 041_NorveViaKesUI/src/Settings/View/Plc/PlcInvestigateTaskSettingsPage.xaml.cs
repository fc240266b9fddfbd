/*
 * Settings page code-behind that only loads its XAML markup through InitializeComponent,
 * inheriting ConfirmationSettingsControl behavior.
 */
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Localization;

using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kes.UI.Settings.View.Plc;

public partial class PlcInvestigateTaskSettingsPage : ConfirmationSettingsControl
{
	public PlcInvestigateTaskSettingsPage()
	{
		InitializeComponent();
	}
}
