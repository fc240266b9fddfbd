/*
 * Code-behind for the storage selection interaction dialog; its constructor only loads the XAML
 * layout.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Backup.View.BackupWizard
{
	public sealed partial class SelectStorageInteractivityDialog
	{
		public SelectStorageInteractivityDialog()
		{
			InitializeComponent();
		}
	}
}
