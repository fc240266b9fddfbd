/*
 * Code-behind for a settings page derived from ConfirmationSettingsControl. Its constructor only
 * loads the XAML-defined layout and adds no behaviour of its own.
 */
using NorveVia.Kis.UI.Settings.UserControls;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Markup;

namespace NorveVia.Kis.UI.Settings.View.Protection.WeakSettingsScan;

public partial class WeakSettingsScanSettingsPage : ConfirmationSettingsControl, IComponentConnector
{
	public WeakSettingsScanSettingsPage()
	{
		InitializeComponent();
	}
}
