/*
 * Code-behind for the add-storage dialog; its constructor only loads the XAML layout.
 */
using System.Windows;

namespace NorveVia.Kis.UI.Backup.View.AddStorage
{
	public sealed partial class AddStorageDialog
	{
		public AddStorageDialog()
		{
			InitializeComponent();
		}
	}
}
