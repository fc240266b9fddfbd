/*
 * Code-behind for the removable storage settings view; its constructor only loads the XAML layout.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Backup.View.AddStorage
{
	public sealed partial class AddStorageSettingsRemovable
	{
		public AddStorageSettingsRemovable()
		{
			InitializeComponent();
		}
	}
}
