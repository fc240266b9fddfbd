/*
 * Code-behind for a plain UserControl catalog page. Its constructor only loads the page's
 * XAML-defined layout.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Markup;

namespace NorveVia.Kis.UI.Settings.View.Protection;

public partial class ProtectionSettingsCatalogPage : UserControl, IComponentConnector
{
	public ProtectionSettingsCatalogPage()
	{
		InitializeComponent();
	}
}
