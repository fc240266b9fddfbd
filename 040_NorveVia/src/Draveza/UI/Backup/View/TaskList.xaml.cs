/*
 * Task list view; the constructor only calls InitializeComponent to load its XAML.
 */
namespace NorveVia.Kis.UI.Backup.View;

public sealed partial class TaskList
{
    public TaskList()
    {
        InitializeComponent();
    }
}
