/*
 * Backup page view whose constructor only loads the layout defined in its XAML.
 */
namespace NorveVia.Kis.UI.Backup.View;

public sealed partial class BackupPage
{
    public BackupPage()
    {
        InitializeComponent();
    }
}
