/*
 * Statistics dialog of the restore views; construction only loads its XAML layout.
 */
namespace NorveVia.Kis.UI.Backup.View.Restore;

public sealed partial class StatisticsDialog
{
    public StatisticsDialog()
    {
        InitializeComponent();
    }
}
