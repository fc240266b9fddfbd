/*
 * Page control whose constructor only loads the markup-defined layout.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.ParentalControl.View.Settings.WordsTracking;

public partial class WordsTrackingPage: UserControl
{
	public WordsTrackingPage()
	{
		InitializeComponent();
	}
}
