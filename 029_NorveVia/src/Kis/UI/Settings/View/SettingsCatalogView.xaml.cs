/*
 * Code-behind for a plain UserControl catalog view. Its constructor only loads the XAML-defined
 * layout.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Markup;

namespace NorveVia.Kis.UI.Settings.View;

public partial class SettingsCatalogView : UserControl, IComponentConnector
{
	public SettingsCatalogView()
	{
		InitializeComponent();
	}
}
