/*
 * Code-behind for a ViewNavigator page that only loads its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Setup.UI.Shell.Pages.View.Tfu
{
	public partial class TfuInstallInBackgroundPage : UserControl
	{
		public TfuInstallInBackgroundPage()
		{
			InitializeComponent();
		}
	}
}
