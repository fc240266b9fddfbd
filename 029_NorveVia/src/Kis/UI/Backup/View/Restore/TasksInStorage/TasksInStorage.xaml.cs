using System.Windows.Controls;

namespace NorveVia.Kis.UI.Backup.View.Restore.TasksInStorage;

/// <summary>
/// Представление для списка задач в хранилище.
/// </summary>
public sealed partial class TasksInStorage : UserControl
{
	public TasksInStorage()
	{
		// The matching .xaml file must exist, since InitializeComponent is generated from it.
		InitializeComponent();
	}
}
