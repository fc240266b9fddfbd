namespace NorveVia.Kis.UI.Backup.View.Controls
{
    /// <summary>
    /// Логика взаимодействия для StorageListItem.xaml
    /// </summary>
    public sealed partial class StorageListItem
    {
        public StorageListItem()
        {
            // InitializeComponent loads the XAML, so named elements exist only after this call.
            InitializeComponent();
        }
    }
}
