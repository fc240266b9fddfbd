/*
 * Code-behind for a WPF user control whose content is defined in XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Backup.View.Restore.SelectRestoreFiles;

/// <summary>
/// RestoreFilesExplorer.xaml
/// </summary>
public sealed partial class RestoreFilesExplorer : UserControl
{
	public RestoreFilesExplorer()
	{
		// Builds the XAML-defined content of the control.
		InitializeComponent();
	}
}
