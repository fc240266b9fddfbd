/*
 * Base for the backup wizard's file-type entries: the Selected setter hands SetProperty a callback
 * that raises SelectionChanged with the entry and its new value.
 */
namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard;

using System;
using NorveVia.UI.Framework.Mvvm;

public abstract class FileTypeViewModel : BaseViewModel
{
    public event Action<FileTypeViewModel, bool> SelectionChanged;

    public bool Selected
    {
        get
        {
            return _selected;
        }

        set
        {
            SetProperty(ref _selected, value, () =>
            {
                // The null-conditional invoke skips notification when no handler is subscribed.
                SelectionChanged?.Invoke(this, value);
            }, nameof(Selected));
        }
    }

    private bool _selected;
}
