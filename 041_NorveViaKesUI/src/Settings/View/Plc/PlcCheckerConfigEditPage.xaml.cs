/*
 * Code-behind for a XAML-defined confirmation settings page; its constructor only loads the markup
 * through InitializeComponent, so all content lives in XAML.
 */
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Localization;
using NorveVia.UI.Framework.UiKit;
using NorveVia.UI.Framework.UiKit.Messaging;

using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kes.UI.Settings.View.Plc
{
	public partial class PlcCheckerConfigEditPage : ConfirmationSettingsControl
	{
		public PlcCheckerConfigEditPage()
		{
			InitializeComponent();
		}
	}
}
