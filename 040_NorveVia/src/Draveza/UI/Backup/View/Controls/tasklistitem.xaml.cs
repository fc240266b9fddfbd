namespace NorveVia.Kis.UI.Backup.View.Controls
{
    /// <summary>
    /// Логика взаимодействия для TaskListItem.xaml
    /// </summary>
    public sealed partial class TaskListItem
    {
        public TaskListItem()
        {
            // InitializeComponent loads the XAML, so named elements exist only after this call.
            InitializeComponent();
        }
    }
}
