using System.Windows;

namespace NorveVia.Kis.UI.Backup.View;

/// <summary>
/// StorageErrorDialog
/// 
/// диалог для сообщения об ошибке.
/// </summary>
public sealed partial class StorageErrorDialog : Window
{
	/// <summary>
	/// Конструктор.
	/// </summary>
	public StorageErrorDialog()
	{
		// Any code added here must follow this call, which builds the markup.
		InitializeComponent();
	}
}
