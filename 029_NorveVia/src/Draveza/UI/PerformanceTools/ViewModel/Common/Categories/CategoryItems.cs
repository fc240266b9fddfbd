/*
 * Provides the shared base for file-category tree models. Subclasses supply root nodes, children
 * and a flat list of all files. Sort builds a new SortedTreeModel from the tree using a comparer
 * whose tie-break chain depends on the chosen property. IsAllFilesSelected is a tri-state "select
 * all": setting it to true or false pushes the check state into every file and into the shared
 * selection controller inside one batch. SyncSelection goes the other way and recomputes the
 * tri-state from the files' current check states.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.FreeSpace.DuplicateFiles;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.Core;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.Common.Categories
{
    public abstract class CategoryItems : BaseViewModel, ITreeModel
    {
        /// <summary>
        /// These names match FileViewModel properties and serve both as SortOptions keys and as
        /// switch labels in Comparer; Checked is a plain literal.
        /// </summary>
        private const string CreatedPropertyName = nameof (FileViewModel.Created);
        private const string NamePropertyName    = nameof (FileViewModel.Name);
        private const string SizePropertyName    = nameof (FileViewModel.Size);
        private const string CheckedPropertyName = "Checked";

        /// <summary>
        /// May be null; every use goes through ?., so select-all still updates the files when no
        /// controller is given.
        /// </summary>
        protected ISelectedFilesController _selectedFilesController;

        /// <summary>
        /// The comparer holds no state, so one instance serves every Sort call.
        /// </summary>
        private readonly Comparer _comparer = new Comparer ();

        public CategoryItems(ISelectedFilesController selectedFilesController)
            : base ("PerformanceTools")
        {
            this._selectedFilesController = selectedFilesController;
        }

        public ISortedTreeModel SortedTreeModel
        {
            get;
            private set;
        }

        public void Sort(FilesSortOrder sortOrder)
        {
            // Each call replaces SortedTreeModel with a fresh instance and then raises a change
            // notification so bindings pick up the new object.
            this.SortedTreeModel = this.Sort(_comparer, MakeSortOptions(sortOrder));
            this.RaisePropertyChanged(nameof (SortedTreeModel));
        }

        /// <summary>
        /// True means every file is checked, false means none are, and null means a mix; the
        /// initial value is false.
        /// </summary>
        private bool? _isAllFilesSelected = false;
        public bool? IsAllFilesSelected
        {
            set
            {
                Guard.AssertIsUiThread();

                // Setting the current value again returns early, without touching any file or
                // raising a notification.
                if (value == _isAllFilesSelected)
                    return;

                _isAllFilesSelected = value;

                var do_select = value;
                // Null (mixed) is only stored and announced; no file changes state.
                if (do_select.HasValue)
                {
                    var selectValue = do_select == true;
                    // While the batch flag is set, the controller skips its size recalculation on
                    // each add or remove, so the totals are computed once at the end.
                    this._selectedFilesController?.StartSelectedFilesBatchUpdate();

                    try
                    {
                        foreach (var file in this.GetAllFiles())
                        {
                            // Files already in the target state are skipped, so the controller
                            // never gets a second add or a remove for a file it does not hold,
                            // either of which its guards report.
                            if (file.IsChecked == selectValue)
                                continue;

                            file.SetIsCheckedSilently(selectValue);

                            if (selectValue)
                                this._selectedFilesController?.AddSelectedFileSilently(file);
                            else
                                this._selectedFilesController?.RemoveSelectedFileSilently(file);
                        }
                    }
                    finally
                    {
                        // Stopping the batch comes first so that the following size update is not
                        // skipped; the finally block makes both calls run even if the loop throws.
                        this._selectedFilesController?.StopSelectedFilesBatchUpdate();
                        this._selectedFilesController?.UpdateSelectedFilesSize();
                    }
                }

                this.RaisePropertyChanged(nameof (IsAllFilesSelected));
            }
            get { return this._isAllFilesSelected; }
        }

        protected abstract IEnumerable<FileBaseViewModel> GetRoot();
        protected abstract IEnumerable<FileBaseViewModel> GetChildren(object parent);
        protected abstract IEnumerable<FileViewModel> GetAllFiles();

        #region ITreeModel Members

        IEnumerable ITreeModel.Roots => this.GetRoot ();

        IEnumerable ITreeModel.GetChildren(object parent) => this.GetChildren (parent);

        #endregion

        private static SortOptions MakeSortOptions(FilesSortOrder value)
        {
            // FilesSortOrder offers no Created order here, although Comparer handles it; any
            // unlisted value throws.
            return value switch
            {
                FilesSortOrder.ByName => new()
                {
                    SortPropertyName        = NamePropertyName,
                    ListSortDirection       = ListSortDirection.Ascending
                },

                FilesSortOrder.Bigger => new()
                {
                    SortPropertyName        = SizePropertyName,
                    ListSortDirection       = ListSortDirection.Descending
                },

                FilesSortOrder.Checked => new()
                {
                    SortPropertyName        = CheckedPropertyName,
                    ListSortDirection       = ListSortDirection.Descending
                },

                _ => throw new UnexpectedValueException (value),
            };
        }

        protected bool? IsAllFilesChecked()
        {
            // The check states are read into an array once, so GetAllFiles is enumerated only a
            // single time.
            var all_files = this.GetAllFiles().Select(x => x.IsChecked).ToArray();

            var checked_count = (uint)all_files.Count(x => x);
            // With 3 files: 0 checked gives false, 3 checked gives true, and 1 checked gives null;
            // an empty list gives false.
            if(checked_count == 0)
                return false;
            return all_files.Length == checked_count ? true : null;
        }

        /// <summary>
        /// Updates the field without a notification and reports whether it changed, so the caller
        /// decides whether to raise the change.
        /// </summary>
        protected bool SyncSelectionSilentlyIfNeeded()
        {
            var current_selection = this.IsAllFilesChecked();
            if(this._isAllFilesSelected != current_selection)
            {
                this._isAllFilesSelected = current_selection;
                return true;
            }

            return false;
        }

        public virtual void SyncSelection()
        {
            Guard.AssertIsUiThread();
            // Notifies only when the recomputed tri-state differs from the stored one.
            if (this.SyncSelectionSilentlyIfNeeded())
            {
                this.RaisePropertyChanged(nameof (IsAllFilesSelected));
            }
        }

        private sealed class Comparer : IContextDependentComparer<SortOptions>
        {
            public int Compare(SortOptions context, object x, object y)
            {
                // Reference equality gives 0 at once, so no property is read.
                if (x == y)
                    return 0;
                // A null SortPropertyName always means size, descending, whatever direction the
                // context holds.
                var bdirection = context.SortPropertyName == null
                        ? ListSortDirection.Descending
                        : context.ListSortDirection;

                int cmp;
                switch (context.SortPropertyName)
                {
                    case null:
                    case SizePropertyName:
                        // Example: two 10-byte files named "b" and "a" tie on size, then the name
                        // comparison puts "a" first, and only equal names fall through to creation
                        // time.
                        cmp = CmpBySize (x, y, bdirection);
                        if (cmp == 0)
                            cmp = CmpByName (x, y, ListSortDirection.Ascending);
                        if (cmp == 0)
                            cmp = CmpByCreated (x, y, ListSortDirection.Ascending);
                        break;

                    case NamePropertyName:
                        cmp = CmpByName (x, y, bdirection);
                        if (cmp == 0)
                            cmp = CmpBySize (x, y, ListSortDirection.Descending);
                        if (cmp == 0)
                            cmp = CmpByCreated (x, y, ListSortDirection.Ascending);
                        break;

                    case CreatedPropertyName:
                        cmp = CmpByCreated (x, y, bdirection);
                        if (cmp == 0)
                            cmp = CmpBySize (x, y, ListSortDirection.Descending);
                        if (cmp == 0)
                            cmp = CmpByName (x, y, ListSortDirection.Ascending);
                        break;
                    case CheckedPropertyName:
                        // Under Descending, checked items come first, and ties are ordered by name
                        // and then by creation time.
                        cmp = CmpByChecked (x, y, bdirection);
                        if (cmp == 0)
                            cmp = CmpByName (x, y, ListSortDirection.Ascending);
                        if (cmp == 0)
                            cmp = CmpByCreated (x, y, ListSortDirection.Ascending);
                        break;
                    default:
                        throw new UnexpectedValueException (context.SortPropertyName);
                }

                return cmp;
            }

            private static int CmpByChecked(object x, object y, ListSortDirection direction)
            {
                // Descending order is produced by swapping the operands rather than negating the
                // result.
                return direction == ListSortDirection.Descending
                    ? GetChecked (y).CompareTo (GetChecked (x))
                    : GetChecked (x).CompareTo (GetChecked (y));
            }

            private static int CmpBySize(object x, object y, ListSortDirection direction)
            {
                return direction == ListSortDirection.Descending
                    ? GetSize (y).CompareTo (GetSize (x))
                    : GetSize (x).CompareTo (GetSize (y));
            }

            private static int CmpByCreated(object x, object y, ListSortDirection direction)
            {
                return direction == ListSortDirection.Descending
                    ? GetCreated (y).CompareTo (GetCreated (x))
                    : GetCreated (x).CompareTo (GetCreated (y));
            }

            private static int CmpByName(object x, object y, ListSortDirection direction)
            {
                return direction == ListSortDirection.Descending
                    ? GetName (y).CompareTo (GetName (x))
                    : GetName (x).CompareTo (GetName (y));
            }

            private static ulong GetChecked(object x)
            {
                // The bool becomes 0 or 1; a duplicate group counts as checked when any of its
                // files is checked.
                return Convert.ToUInt64(GetValue(x, 
                          f => f.IsChecked, 
                          g => g.Files.Any(f => f.IsChecked)));
            }
            
            private static ulong GetSize(object x)
            {
                return GetValue(x,
                    f => f.Size,
                    g => g.Size);
            }

            private static DateTime GetCreated(object x)
            {
                // Groups report DateTime.MinValue, so in an ascending creation-time comparison
                // they sort before any file.
                return GetValue(x, 
                    f => f.Created, 
                    _ => DateTime.MinValue);
            }

            private static string GetName(object x)
            {
                // Unlike GetValue, this casts directly, so an object that is not a
                // FileBaseViewModel throws InvalidCastException.
                return ((FileBaseViewModel) x).Name;
            }

            private static T GetValue<T>(object vm, Func<FileViewModel, T> fileValue,
                Func<DuplicateFileGroupViewModel, T> groupValue)
            {
                // A null node is rejected here; any type other than a file or a duplicate group
                // throws UnexpectedValueException.
                Guard.ArgumentIsNotNull (vm, nameof(vm));
                return vm switch
                {
                    FileViewModel f => fileValue.Invoke (f),
                    DuplicateFileGroupViewModel d => groupValue.Invoke (d),
                    _ => throw new UnexpectedValueException (vm, nameof(vm)),
                };
            }
        }
    }
}
