/*
 * Code-behind for a WPF user control; its constructor only loads the markup.
 */
using System.Windows.Controls;

namespace NorveVia.Kes.UI.Protection.View
{
	public partial class KesComponentItem : UserControl
	{
		public KesComponentItem()
		{
			InitializeComponent();
		}
	}
}
