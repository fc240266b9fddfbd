using System.Windows;

namespace NorveVia.Kis.UI.Backup.View;

/// <summary>
/// CleanupStorageDialog
/// 
/// Дополнительный диалог для очистки хранилища.
/// </summary>
public sealed partial class CleanupStorageDialog : Window
{
	/// <summary>
	/// Конструктор.
	/// </summary>
	public CleanupStorageDialog()
	{
		// Loads the XAML markup; named elements stay null until this runs.
		InitializeComponent();
	}
}
