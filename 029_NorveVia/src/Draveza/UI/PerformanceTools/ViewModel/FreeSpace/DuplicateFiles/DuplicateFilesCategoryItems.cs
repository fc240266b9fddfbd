/*
 * Holds the duplicate groups for one category and keeps a summary SelectionState in step with the
 * files' check marks. SelectFiles checks every file in every group except the oldest or the newest
 * by Created, inside a batch on the selected-files controller. SyncSelection reads the check marks
 * back to decide whether they still match one of those two patterns. Setting SelectionState reruns
 * SyncSelection, so the stored state is recomputed from the files after each change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common.Categories;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.FreeSpace.DuplicateFiles;


namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.FreeSpace.DuplicateFiles
{
    public sealed class DuplicateFilesCategoryItems : CategoryItems
    {
        private DuplicateFilesSelectionState _selectionState;


        public DuplicateFilesCategoryItems(
            ISelectedFilesController selectedFilesController,
            IList<DuplicateFileGroupViewModel> groups,
            Common.FilesSortOrder sortOrder) :
            base(selectedFilesController)
        {
            Groups = groups;
            Sort(sortOrder);
            // SyncSelection asserts the UI thread, so the initial sync goes through
            // Executers.InUiSync.
            Executers.InUiSync(() => SyncSelection());
        }


        public IList<DuplicateFileGroupViewModel> Groups { get; }
        public bool HasFiles => Groups.Count > 0;

        public DuplicateFilesSelectionState SelectionState
        {
            get => _selectionState;

            set
            {
                // This check ends the re-entry: SyncSelection assigns this property again, and on
                // that nested pass the recomputed value matches, so it returns here.
                if (value == _selectionState)
                {
                    return;
                }

                _selectionState = value;
                RaisePropertyChanged(nameof(SelectionState));
                SyncSelection();
            }
        }


        /// <summary>
        /// selectLast true keeps each group's oldest file unchecked and checks the rest; false
        /// keeps the newest unchecked.
        /// </summary>
        public void SelectFiles(bool selectLast)
        {
            Guard.AssertIsUiThread();

            if (!HasFiles)
            {
                return;
            }

            // The batch brackets the silent per-file changes, and the finally block closes it and
            // refreshes the total size even if a group throws.
            _selectedFilesController?.StartSelectedFilesBatchUpdate();
            try
            {
                foreach (DuplicateFileGroupViewModel group in Groups.ToArray())
                {
                    SelectFilesInGroup(selectLast, group);
                }

                // Set after the check marks change, so the SyncSelection run by the setter sees
                // the new pattern.
                SelectionState = selectLast ? DuplicateFilesSelectionState.LastSelected : DuplicateFilesSelectionState.FirstSelected;
                RaiseAllPropertiesChanged();
            }
            finally
            {
                _selectedFilesController?.StopSelectedFilesBatchUpdate();
                _selectedFilesController?.UpdateSelectedFilesSize();
            }
        }

        public override void SyncSelection()
        {
            Guard.AssertIsUiThread();

            if (Groups.Count == 0)
            {
                SelectionState = DuplicateFilesSelectionState.NotSelected;
                IsAllFilesSelected = false;
                return;
            }

            DuplicateFileGroupViewModel[] groups = Groups.ToArray();
            // Having nothing checked at all counts as NotSelected rather than as one of the
            // patterns.
            if (groups.All(g => g.Files.All(x => !x.IsChecked)))
            {
                SelectionState = DuplicateFilesSelectionState.NotSelected;
                IsAllFilesSelected = false;
                return;
            }

            bool? selectLastOpt = null;
            foreach (DuplicateFileGroupViewModel group in groups)
            {
                Common.FileViewModel[] files = group.Files.OrderBy(x => x.Created).ToArray();
                if (files.Length == 0)
                {
                    continue;
                }

                // The first non-empty group fixes the pattern: if its oldest file is unchecked,
                // every group must match LastSelected, otherwise FirstSelected. Example: files
                // created at 1, 2 and 3 with only 2 and 3 checked give true, then files[0] is
                // confirmed unchecked and indices 1 and 2 checked.
                selectLastOpt ??= !files[0].IsChecked;

                Common.FileViewModel file = files[selectLastOpt == true ? 0 : files.Length - 1];
                if (file.IsChecked)
                {
                    // Any group that breaks the pattern makes the state ManuallySelected and
                    // leaves IsAllFilesSelected to the base class.
                    SelectionState = DuplicateFilesSelectionState.ManuallySelected;
                    base.SyncSelection();
                    return;
                }

                int startIndex = selectLastOpt == true ? files.Length : files.Length - 1;
                for (int i = selectLastOpt == true ? 1 : 0; i < startIndex; i++)
                {
                    if (!files[i].IsChecked)
                    {
                        SelectionState = DuplicateFilesSelectionState.ManuallySelected;
                        base.SyncSelection();
                        return;
                    }
                }
            }

            Guard.Assert(selectLastOpt != null, "newer != null");
            SelectionState = selectLastOpt == true ? DuplicateFilesSelectionState.LastSelected : DuplicateFilesSelectionState.FirstSelected;
            // Every group matched, yet at least one file stays unchecked, so IsAllFilesSelected is
            // null rather than true or false.
            IsAllFilesSelected = null;
        }


        protected override IEnumerable<Common.FileBaseViewModel> GetRoot() => Groups;

        /// <summary>
        /// Groups are the only nodes with children; files are leaves.
        /// </summary>
        protected override IEnumerable<Common.FileBaseViewModel> GetChildren(object parent) =>
            parent is DuplicateFileGroupViewModel group ? group.Files : Array.Empty<Common.FileBaseViewModel>();

        protected override IEnumerable<Common.FileViewModel> GetAllFiles()
        {
            foreach (DuplicateFileGroupViewModel group in Groups)
            {
                foreach (Common.FileViewModel file in group.Files)
                {
                    yield return file;
                }
            }
        }


        private void SelectFilesInGroup(bool selectLast, DuplicateFileGroupViewModel group)
        {
            Common.FileViewModel[] files = group.Files.OrderBy(x => x.Created).ToArray();
            if (files.Length == 0)
            {
                return;
            }

            // Positions here rank oldest first by Created, as in SyncSelection. The silent
            // setters skip per-file notifications, so the controller list is updated by hand
            // alongside them.
            Common.FileViewModel selectLastOpt = files[selectLast ? 0 : files.Length - 1];
            if (selectLastOpt.IsChecked)
            {
                selectLastOpt.SetIsCheckedSilently(false);
                _selectedFilesController!.RemoveSelectedFileSilently(selectLastOpt);
            }

            int startIndex = selectLast ? files.Length : files.Length - 1;
            for (int i = selectLast ? 1 : 0; i < startIndex; i++)
            {
                Common.FileViewModel file = files[i];
                if (!file.IsChecked)
                {
                    file.SetIsCheckedSilently(true);
                    _selectedFilesController!.AddSelectedFileSilently(file);
                }
            }
        }
    } // DuplicateFilesCategoryItems
} // namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.FreeSpace.DuplicateFiles
