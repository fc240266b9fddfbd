/*
 * Code-behind for a WPF user control; construction only loads its markup.
 */
using System.Windows.Controls;

namespace NorveVia.Kes.UI.Protection.View
{
	public partial class KesProtectionPage : UserControl
	{
		public KesProtectionPage()
		{
			InitializeComponent();
		}
	}
}
