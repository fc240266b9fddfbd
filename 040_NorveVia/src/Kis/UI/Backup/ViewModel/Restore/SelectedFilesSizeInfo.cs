/*
 * Counts the checked, non-directory restore files and sums their sizes, exposing both as bindable
 * properties. The constructor starts a background pass over every file. Later calls to
 * UpdateSelectedFilesStatistics recount with a caller filter and can be cancelled. Totals build up
 * in locals and are assigned together on the UI thread, so a cancelled pass leaves the previous
 * values in place.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Backup.Services.Tasks.Restore;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Dispatching;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore
{
    public sealed class SelectedFilesSizeInfo : BaseViewModel
    {
        public SelectedFilesSizeInfo(IReadOnlyList<RestoreFileInfo> files)
        {
            _files = files.EnsureArgumentIsNotNull(nameof(files));

            // The initial pass accepts every file and cannot be cancelled. It can overlap a later
            // update, and whichever assigns last sets the values shown.
            Task.Factory.
                StartNew(() => UpdateSelectedFilesStatistics(CancellationToken.None, file => true));
        }

        public int SelectedFilesCount
        {
            get { return _selectedFilesCount; }
            private set { SetProperty(ref _selectedFilesCount, value); }
        }

        public ulong SelectedFilesSize
        {
            get { return _selectedFilesSize; }
            private set { SetProperty(ref _selectedFilesSize, value); }
        }

        public void UpdateSelectedFilesStatistics(
            CancellationToken token, 
            Func<RestoreFileInfo, bool> isFileSelectedFunc
            )
        {
            isFileSelectedFunc.ArgumentIsNotNull(nameof(isFileSelectedFunc));

            int count = 0;
            ulong size = 0u;
            foreach (RestoreFileInfo file in _files)
            {
                // Cancellation is checked before each file, and an early return skips publishing
                // entirely.
                if (token.IsCancellationRequested)
                {
                    _trace.TraceInformation("UpdateSelectedFilesStatistics canceled");
                    return;
                }

                // Example: checked files of 10, 20 and 0 bytes plus a checked directory, all
                // passing the filter, give a count of 3 and a size of 30.
                if (file.IsChecked && !file.IsDirectory && isFileSelectedFunc(file))
                {
                    ++count;
                    size += file.Size;
                }
            }

            // Both properties are set in one synchronous UI-thread call, so bindings never see a
            // new count paired with an old size.
            Executers.InUiSync(() =>
            {
                SelectedFilesCount = count;
                SelectedFilesSize = size;
            });
        }


        private readonly IReadOnlyList<RestoreFileInfo> _files;
        private int _selectedFilesCount;
        private ulong _selectedFilesSize;

        private static readonly ComponentTracer _trace = ComponentTracer.Get("Restore");
    }
}
