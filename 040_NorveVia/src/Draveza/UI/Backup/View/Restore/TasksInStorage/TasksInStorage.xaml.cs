/*
 * View listing the tasks in a storage; its constructor just loads the XAML markup.
 */
namespace NorveVia.Kis.UI.Backup.View.Restore.TasksInStorage;

public sealed partial class TasksInStorage
{
    public TasksInStorage()
    {
        InitializeComponent();
    }
}
