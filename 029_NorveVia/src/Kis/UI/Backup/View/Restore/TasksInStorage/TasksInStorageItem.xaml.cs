using System.Windows.Controls;

namespace NorveVia.Kis.UI.Backup.View.Restore.TasksInStorage;

/// <summary>
/// Представление элемента списка задач в хранилище.
/// </summary>
public sealed partial class TasksInStorageItem : UserControl
{
	public TasksInStorageItem()
	{
		// Builds the element tree declared in the XAML for this item view.
		InitializeComponent();
	}
}
