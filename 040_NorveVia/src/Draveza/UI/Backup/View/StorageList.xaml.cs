/*
 * Storage list view; constructing it loads its XAML-defined content and nothing else.
 */
namespace NorveVia.Kis.UI.Backup.View;

public sealed partial class StorageList
{
    public StorageList()
    {
        InitializeComponent();
    }
}
