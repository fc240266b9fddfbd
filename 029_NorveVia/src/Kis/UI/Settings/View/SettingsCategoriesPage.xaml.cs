/*
 * Code-behind for a plain UserControl categories page. Its constructor only loads the XAML-defined
 * layout.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Markup;

namespace NorveVia.Kis.UI.Settings.View;

public partial class SettingsCategoriesPage : UserControl, IComponentConnector
{
	public SettingsCategoriesPage()
	{
		InitializeComponent();
	}
}
