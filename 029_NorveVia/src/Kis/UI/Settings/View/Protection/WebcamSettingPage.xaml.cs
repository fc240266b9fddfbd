/*
 * Sealed code-behind for a settings page derived from ConfirmationSettingsControl. Its constructor
 * only loads the page's XAML layout.
 */
using NorveVia.Kis.UI.Settings.UserControls;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Markup;

namespace NorveVia.Kis.UI.Settings.View.Protection;

public sealed partial class WebcamSettingsPage : ConfirmationSettingsControl, IComponentConnector
{
	public WebcamSettingsPage()
	{
		InitializeComponent();
	}
}
