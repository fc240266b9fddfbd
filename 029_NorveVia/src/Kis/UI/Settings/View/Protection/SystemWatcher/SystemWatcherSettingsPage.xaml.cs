/*
 * Code-behind for a settings page derived from ConfirmationSettingsControl. Its constructor only
 * loads the XAML-defined layout, with no extra logic.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Markup;
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kis.UI.Settings.View.Protection.SystemWatcher;

public partial class SystemWatcherSettingsPage : ConfirmationSettingsControl, IComponentConnector
{
	public SystemWatcherSettingsPage()
	{
		InitializeComponent();
	}
}
