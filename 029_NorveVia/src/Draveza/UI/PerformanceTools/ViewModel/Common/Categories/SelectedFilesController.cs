/*
 * Tracks the selected files as an observable collection mirrored by a set of their Ids, which
 * catches a duplicate add or a missing remove. The total size, the has-any flag and the
 * multi-selection flag are recomputed whenever the collection changes. The one exception is an
 * open batch, where start and stop only toggle a flag. Callers must call UpdateSelectedFilesSize
 * after stopping a batch.
 */
using System.Collections.ObjectModel;
using System.Linq;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.Common.Categories
{
    public class SelectedFilesController : BaseViewModel, ISelectedFilesController
    {
        public ObservableCollection<FileViewModel> SelectedFiles { get; } = new ObservableCollection<FileViewModel>();

        /// <summary>
        /// Ids, not object references, decide whether a file counts as already selected;
        /// ClearSelectedFiles asserts that this set and SelectedFiles have the same count.
        /// </summary>
        private readonly HashSet<uint> _selectedFileIdSet = new HashSet<uint>();
        /// <summary>
        /// While true, UpdateSelectedFilesSize returns at once, so collection changes made inside a
        /// batch do not recompute the totals.
        /// </summary>
        private volatile bool _isSelectedFilesUpdating;

        public SelectedFilesController()
            : base("PerformanceTools")
        {
            // Every Add, Remove and Clear on SelectedFiles leads to a recomputation, unless a
            // batch is open.
            this.SelectedFiles.CollectionChanged += (_,_) => this.UpdateSelectedFilesSize();
        }

        public void AddSelectedFileSilently(FileViewModel fileViewModel)
        {
            var isAdded = this._selectedFileIdSet.Add(fileViewModel.Id);
            if (!isAdded)
                Guard.Fail($"The selected file has already been selected earlier: {fileViewModel} ({this.PrintSelectedFiles ()})");
            SelectedFiles.Add(fileViewModel);
        }

        public void RemoveSelectedFileSilently(FileViewModel fileViewModel)
        {
            Guard.AssertIsUiThread();
            var isRemoved = this._selectedFileIdSet.Remove(fileViewModel.Id);
            if (!isRemoved)
                Guard.Fail($"The file to be selected was not previously selected: {fileViewModel} ({PrintSelectedFiles ()})");
            SelectedFiles.Remove(fileViewModel);
        }

        /// <summary>
        /// Example: sizes 100 and 250 give a SelectedFilesSize of 350, with HasSelectedFiles and
        /// IsMultiSelection both true; an empty selection gives 0, false and false.
        /// </summary>
        public virtual void UpdateSelectedFilesSize()
        {
            if (this._isSelectedFilesUpdating)
                return;

            Guard.AssertIsUiThread();
            this.SelectedFilesSize  = this.SelectedFiles.Sum(f => f.Size);
            this.HasSelectedFiles   = this.SelectedFiles.Count > 0;
            this.IsMultiSelection   = this.SelectedFiles.Count > 1;
            base.Tracer.TraceInformation($"UpdateSelectedFilesSize SelectedFilesSize={SelectedFilesSize} HasSelectedFiles={HasSelectedFiles}");
            // All three derived values are set before one notification covers them, so listeners
            // never see them out of step.
            this.RaisePropertyChanged(
                nameof(SelectedFilesSize),
                nameof(HasSelectedFiles),
                nameof(IsMultiSelection));
        }
        
        public ulong SelectedFilesSize { get; private set; }
        public bool HasSelectedFiles { get; private set; }
        public bool IsMultiSelection { get; private set; }

        public void ClearSelectedFiles()
        {
            Guard.AssertIsUiThread();
            // The consistency check runs before clearing, while the two counts can still be
            // compared.
            Guard.Assert (this._selectedFileIdSet.Count == this.SelectedFiles.Count,
                "_selectedFileIdSet.Count == SelectedFiles.Count");
            base.Tracer.TraceInformation($"ClearSelectedFiles");
            this._selectedFileIdSet.Clear();
            // Clearing raises CollectionChanged, which sets the totals back to zero unless a batch
            // is open.
            this.SelectedFiles.Clear();
        }

        public void StartSelectedFilesBatchUpdate()
        {
            base.Tracer.TraceInformation($"SelectedFilesBatchUpdate start");
            this._isSelectedFilesUpdating = true;
        }

        public void StopSelectedFilesBatchUpdate()
        {
            // Only clears the flag and does no recomputation, so the caller must follow it with
            // UpdateSelectedFilesSize.
            this._isSelectedFilesUpdating = false;
            base.Tracer.TraceInformation($"SelectedFilesBatchUpdate end");
        }
        
        private string PrintSelectedFiles()
        {
            // Used only in the guard failure messages, where each selected file is printed through
            // its ToString.
            return string.Join("; ", this.SelectedFiles);
        }
    }
}
