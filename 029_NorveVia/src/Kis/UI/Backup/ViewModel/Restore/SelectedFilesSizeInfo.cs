/*
 * Counts the checked, non-directory files in a fixed list and sums their sizes, publishing both as
 * bindable properties. The constructor starts a background pass that accepts every checked file.
 * Callers rerun UpdateSelectedFilesStatistics with their own filter and token. A canceled pass
 * publishes nothing, so the previous totals remain.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Backup.Properties;
using NorveVia.Kis.UI.Backup.Services.Tasks.Restore;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Common.ToastMessages;
using NorveVia.UI.Platform.Toasts.Services;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore
{
    public sealed class SelectedFilesSizeInfo : BaseViewModel
    {
        private static readonly ComponentTracer _trace = ComponentTracer.Get("Restore");

        public SelectedFilesSizeInfo(IReadOnlyList<RestoreFileInfo> files)
        {
            _files = Guard.EnsureArgumentIsNotNull(files, "files");
            // Runs unawaited with no cancellation, so a caller's later pass may finish before or
            // after this one.
            Task.Factory.StartNew(() => UpdateSelectedFilesStatistics(CancellationToken.None, (file) => true));
        }

        public int SelectedFilesCount
        {
            get => _selectedFilesCount;
            private set => SetProperty(ref _selectedFilesCount, value, () => SelectedFilesCount);
        }

        public ulong SelectedFilesSize
        {
            get => _selectedFilesSize;
            private set => SetProperty(ref _selectedFilesSize, value, () => SelectedFilesSize);
        }

        public void UpdateSelectedFilesStatistics(CancellationToken token, Func<RestoreFileInfo, Boolean> isFileSelectedFunc)
        {
            Guard.ArgumentIsNotNull(isFileSelectedFunc, nameof(isFileSelectedFunc));

            var count = 0;
            var size = 0UL;
            // Totals build up in locals and are assigned only at the end, so bindings never see a
            // partial count.
            foreach (var file in _files)
            {
                if (token.IsCancellationRequested)
                {
                    // oops, cancellation requested, let's quit
                    _trace.TraceInformation("UpdateSelectedFilesStatistics canceled");
                    return;
                }

                if (file.IsChecked && !file.IsDirectory && isFileSelectedFunc(file))
                {
                    count++;
                    // For example, checked files of 100 and 250 bytes that pass the filter give
                    // count 2 and size 350.
                    size += file.Size;
                }
            }

            // Both setters run through the UI executer synchronously, so this method returns only
            // after the new totals are assigned.
            Executers.InUiSync(() =>
            {
                SelectedFilesCount = count;
                SelectedFilesSize = size;
            });
        }

        private readonly IReadOnlyList<RestoreFileInfo> _files;
        private Int32 _selectedFilesCount;
        private UInt64 _selectedFilesSize;
    }
}
