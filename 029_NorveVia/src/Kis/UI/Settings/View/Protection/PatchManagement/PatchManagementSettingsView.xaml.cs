/*
 * Code-behind for a settings view derived from ConfirmationSettingsControl. Its constructor only
 * loads the XAML-defined layout and adds no logic of its own.
 */
using NorveVia.Kis.UI.Settings.UserControls;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Markup;


namespace NorveVia.Kis.UI.Settings.View.Protection.PatchManagement;

public partial class PatchManagementSettingsView : ConfirmationSettingsControl, IComponentConnector
{
	public PatchManagementSettingsView()
	{
		InitializeComponent();
	}
}
