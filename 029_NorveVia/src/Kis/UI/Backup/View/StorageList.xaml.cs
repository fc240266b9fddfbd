using System.Windows.Controls;

namespace NorveVia.Kis.UI.Backup.View;

/// <summary>
/// Представление списка хранилищ
/// </summary>
public sealed partial class StorageList : UserControl
{
	public StorageList()
	{
		// InitializeComponent is generated from the XAML; keep it the first statement.
		InitializeComponent();
	}
}
