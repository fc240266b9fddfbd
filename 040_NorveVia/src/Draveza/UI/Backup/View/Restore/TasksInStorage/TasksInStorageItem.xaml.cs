/*
 * Single item view of the tasks-in-storage list; construction only loads its XAML.
 */
namespace NorveVia.Kis.UI.Backup.View.Restore.TasksInStorage;

public sealed partial class TasksInStorageItem
{
    public TasksInStorageItem()
    {
        InitializeComponent();
    }
}
