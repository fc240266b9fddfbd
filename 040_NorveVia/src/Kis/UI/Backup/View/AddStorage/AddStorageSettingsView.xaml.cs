/*
 * Code-behind for the storage settings view; its constructor only loads the XAML layout.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Backup.View.AddStorage
{
	public sealed partial class AddStorageSettingsView
	{
		public AddStorageSettingsView()
		{
			InitializeComponent();
		}
	}
}
