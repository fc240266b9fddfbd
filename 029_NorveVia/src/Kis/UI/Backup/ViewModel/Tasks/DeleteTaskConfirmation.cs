/*
 * Confirmation object for deleting a backup task. It reads and writes the "remove backup data"
 * choice through the dialog view model attached to it.
 */
using NorveVia.UI.Core.Localization;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.UiKit.Interactivity;
namespace NorveVia.Kis.UI.Backup.ViewModel.Tasks;

[UiEventStatistics]
public sealed class DeleteTaskConfirmation : ConfirmationObject
{
    public DeleteTaskConfirmation()
    {
    }

    public DeleteTaskConfirmationDialogViewModel ViewModel { get; set; }

    /// <summary>
    /// Forwards to ViewModel with no null check, so ViewModel must be assigned before this property
    /// is read or set.
    /// </summary>
    public bool RemoveBackupData
    {
        get => ViewModel.RemoveBackupData;
        set => ViewModel.RemoveBackupData = value;
    }
}
