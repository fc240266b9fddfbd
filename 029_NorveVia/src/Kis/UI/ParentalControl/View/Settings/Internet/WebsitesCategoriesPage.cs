/*
 * User control page whose constructor just loads its markup layout.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.ParentalControl.View.Settings.Internet;

public partial class WebsitesCategoriesPage: UserControl
{
	public WebsitesCategoriesPage()
	{
		InitializeComponent();
	}
}
