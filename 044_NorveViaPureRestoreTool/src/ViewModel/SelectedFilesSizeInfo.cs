/*
 * Counts the checked, non-directory restore files and sums their sizes, publishing both as
 * bindable properties. The constructor starts a background pass over every checked file. Callers
 * can rerun the pass with a cancellation token and an extra filter. Totals are written on the UI
 * thread, and only when a pass runs to completion.
 */
using System.Threading;
using NorveVia.Pure.RestoreTool.Common.Log;
using NorveVia.Pure.RestoreTool.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Pure.RestoreTool.ViewModel;

public sealed class SelectedFilesSizeInfo : BaseViewModel
{
    private int _selectedFilesCount;
    private ulong _selectedFilesSize;

    private readonly IList<RestoreFileInfo> _files;

    public SelectedFilesSizeInfo(IList<RestoreFileInfo> files)
        : base(TraceComponents.Restore)
    {
        _files = files.EnsureArgumentIsNotNull(nameof(files));
        Task.Factory.StartNew(
            () => UpdateSelectedFilesStatistics(new CancellationToken(), file => true));
    }

    public int SelectedFilesCount
    {
        get => _selectedFilesCount;
        private set
        {
            _selectedFilesCount = value;
            RaisePropertyChanged(nameof(SelectedFilesCount));
        }
    }

    public ulong SelectedFilesSize
    {
        get => _selectedFilesSize;
        private set
        {
            _selectedFilesSize = value;
            RaisePropertyChanged(nameof(SelectedFilesSize));
        }
    }

    public void UpdateSelectedFilesStatistics(CancellationToken token, Func<RestoreFileInfo, bool> isFileSelectedFunc)
    {
        isFileSelectedFunc.ArgumentIsNotNull(nameof(isFileSelectedFunc));
        int count = 0;
        ulong size = 0;
        foreach (var file in _files)
        {
            // A cancelled pass returns without touching the properties, so the previous totals
            // stay shown.
            if (token.IsCancellationRequested)
            {
                Tracer.TraceInformation("UpdateSelectedFilesStatistics canceled");
                return;
            }

            if (file.IsChecked && !file.IsDirectory && isFileSelectedFunc(file) )
            {
                count++;
                size += file.Size;
            }
        }

        // Both totals are set on the UI thread, where bound views read them.
        Executers.InUiSync(
            () =>
            {
                SelectedFilesCount = count;
                SelectedFilesSize = size;
            });
    }
}
