/*
 * Code-behind for an exclusions list page derived from ConfirmationSettingsControl. Its
 * constructor only loads the XAML-defined layout and adds no behaviour of its own.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Markup;
using NorveVia.Kis.UI.Settings.UserControls;
using NorveVia.UI.Framework.UiKit.Controls;

namespace NorveVia.Kis.UI.Settings.View.Protection.PatchManagement;

public partial class ThirdPartyUpdateExclusionsListPage : ConfirmationSettingsControl, IComponentConnector
{
	public ThirdPartyUpdateExclusionsListPage()
	{
		InitializeComponent();
	}
}
