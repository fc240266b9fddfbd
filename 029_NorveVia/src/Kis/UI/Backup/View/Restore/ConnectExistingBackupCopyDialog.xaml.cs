/*
 * Code-behind for a WPF window whose content is defined in XAML.
 */
using System.Windows;

namespace NorveVia.Kis.UI.Backup.View.Restore;

/// <summary>
/// ConnectExistingBackupCopyDialog
/// </summary>
public sealed partial class ConnectExistingBackupCopyDialog : Window
{
	public ConnectExistingBackupCopyDialog()
	{
		// Builds the XAML-defined content of the window.
		InitializeComponent();
	}
}
