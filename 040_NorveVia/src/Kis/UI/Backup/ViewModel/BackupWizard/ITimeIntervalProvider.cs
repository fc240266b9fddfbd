/*
 * Exposes a read-only TimeInterval and reports its changes through INotifyPropertyChanged.
 */
using System.ComponentModel;

namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard
{
    public interface ITimeIntervalProvider : INotifyPropertyChanged
    {
        int TimeInterval { get; }
    }
}
