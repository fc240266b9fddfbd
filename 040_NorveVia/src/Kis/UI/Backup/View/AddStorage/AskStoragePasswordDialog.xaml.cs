/*
 * Code-behind for the storage password dialog; its constructor only loads the XAML layout.
 */
using System.Windows;

namespace NorveVia.Kis.UI.Backup.View.AddStorage
{
	public sealed partial class AskStoragePasswordDialog
	{
		public AskStoragePasswordDialog()
		{
			InitializeComponent();
		}
	}
}
