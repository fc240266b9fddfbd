/*
 * Keeps a backup selection of folders, file categories and whether hidden and system files count,
 * on top of a BackupDiskScanner, and turns the scanner's raw statistics into counts and sizes
 * filtered by that selection. Folders added or removed here are passed on to the scanner, which
 * does the scanning. Statistics queries fetch FolderData from the scanner and filter it with
 * predicates built from the category extension sets and the two attribute flags. Registered
 * observers get StatisticsChanged calls when the selection changes here and, while at least one
 * observer is registered, when the scanner raises its own event. The constructor loads the
 * extension sets from the backup profile, resets the scanner and starts with every category and
 * both attribute flags selected.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.DiskScanner;
using NorveVia.Kis.UI.Backup.ViewModel.BackupWizard;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.FileSystem;
using FileSystem = NorveVia.Platform.NativeInterop.Eka.FileSystem.FileSystem;
using NorveVia.Platform.NativeInterop.Enums.Backup;
using NorveVia.Platform.NativeInterop.Structs;
using FileInfo = NorveVia.Kis.UI.Backup.Services.DiskScanner.FileInfo;
using NorveVia.UI.Common.FileSystem;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Leak;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Backup.Models
{
    public sealed class DataSetForBackup
    {
        private bool _useHiddenFiles;
        private bool _useSystemFiles;
        private readonly BackupDiskScanner _backupDiskScanner;

        /// <summary>
        /// The scanner is reset before any folder is added through this instance, and the profile
        /// must carry a FileSyncProfile whose categories fill the extension map.
        /// </summary>
        public DataSetForBackup(ITaskManager taskManager, BackupDiskScanner backupDiskScanner)
        {
            Guard.ArgumentIsNotNull(taskManager);
            _backupDiskScanner = Guard.EnsureArgumentIsNotNull(backupDiskScanner);

            backupDiskScanner.Reset();

            Tracer = ComponentTracer.Get("Backup", this);

            Cfg cfg = Guard.EnsureIsNotNull(taskManager.GetProfileInfo<Cfg>(ProfileName.Backup));
            var fileSyncProfile = Guard.EnsureArgumentIsInstanceOfType<FileSyncProfile>(cfg.settings);
            InitFileExtensionsOfCategories(fileSyncProfile.Categories);

            // The fields are set directly rather than through the properties, so no trace or
            // notification is sent; no observer can be registered yet anyway.
            _useSystemFiles = true;
            _useHiddenFiles = true;
            SelectAllCategories();
        }

        public IEnumerator<FilesEnumeratorResult> GetFilesEnumerator(string folder)
        {
            return _backupDiskScanner.GetFilesEnumerator(folder);
        }

        public IEnumerable<string> GetAllExcludedFiles()
        {
            return _backupDiskScanner.GetAllExcludedFiles();
        }

        public IEnumerable<string> GetExcludedFiles(string path)
        {
            return _backupDiskScanner.GetExcludedFiles(path);
        }

        public bool IsScanning
        {
            get { return _backupDiskScanner.ScanInProgress; }
        }

        public ulong FilesCount
        {
            // Unlike GetTotalData, this count and TotalFilesSize below are unfiltered totals from
            // the scanner, ignoring category selection and attribute flags.
            get { return GetFoldersData().GetData().FilesCount; }
        }

        public ulong TotalFilesSize
        {
            get { return GetFoldersData().GetData().TotalFilesSize; }
        }

        public bool UseSystemFiles
        {
            get { return _useSystemFiles; }
            set
            {
                Tracer.TraceInformation($"Set {nameof(UseSystemFiles)}, old value = {_useSystemFiles}, new value = {value}");
                // Observers are notified only when the value actually changes, so repeated sets of
                // the same value cost just a trace line.
                if (_useSystemFiles != value)
                {
                    _useSystemFiles = value;
                    StatisticsChanged();
                }
            }
        }

        public bool UseHiddenFiles
        {
            get { return _useHiddenFiles; }
            set
            {
                Tracer.TraceInformation($"Set {nameof(UseHiddenFiles)}, old value = {_useHiddenFiles}, new value = {value}");
                if (_useHiddenFiles != value)
                {
                    _useHiddenFiles = value;
                    StatisticsChanged();
                }
            }
        }

        public IEnumerable<BackupFileCategory> SelectedCategories
        {
            get { return _selectedCategories; }
        }

        public bool IsSelectedCategoriesContain(BackupFileCategory category)
        {
            // AllFiles in the set counts as containing every category, so after
            // SelectAllCategories this returns true for any argument.
            return SelectedCategories.Any(c => c == BackupFileCategory.AllFiles || c == category);
        }

        public IEnumerable<string> SelectedFolders
        {
            get { return _folders; }
        }

        public void SelectCategory(BackupFileCategory category)
        {
            Tracer.TraceInformation($"Select category {category}");
            if (category == BackupFileCategory.AllFiles)
            {
                SelectAllCategories();
            }
            else
            {
                _selectedCategories.Add(category);
                Tracer.TraceInformation($"Selected categories now: {_selectedCategories.Dump()}");
                // if all user selected categories are equivalent to categories not include "AllFiles",
                // then we should change selection to "AllFiles"
                if (_selectedCategories.AreEquivalent(_categoriesExcludeAllFiles, (a, b) => a == b))
                {
                    _selectedCategories.Add(BackupFileCategory.AllFiles);
                }
            }
            StatisticsChanged();
        }

        public void DeselectCategory(BackupFileCategory category)
        {
            Tracer.TraceInformation($"Deselect category {category}");
            // Deselecting any single category also drops AllFiles, because the selection is no
            // longer complete; removing a category that was not selected is a no-op on the
            // HashSet.
            _selectedCategories.Remove(category);
            if (_selectedCategories.Contains(BackupFileCategory.AllFiles))
            {
                _selectedCategories.Remove(BackupFileCategory.AllFiles);
            }
            Tracer.TraceInformation($"Selected categories now: {_selectedCategories.Dump()}");
            StatisticsChanged();
        }

        public void DeselectAllCategories()
        {
            Tracer.TraceInformation("Deselect all categories");
            _selectedCategories.Clear();
            StatisticsChanged();
        }

        public void AddFolder(string folder)
        {
            Guard.ArgumentIsNotNullOrEmpty(folder, "folder must not be null or empty", nameof(folder));
            Tracer.TraceInformation($"Add folder: \"{folder}\"");

            // Only paths on local or removable drives are accepted; any other path is logged and
            // ignored without an exception.
            if (!DriveChecker.IsLocalDrive(folder) && !DriveChecker.IsRemovableDrive(folder))
            {
                Tracer.TraceWarning($"Can't add non-local path: \"{folder}\"");
                return;
            }

            // The set stores the normalized form while the scanner receives the caller's string,
            // and duplicates are found with the file-system path comparison rather than the set's
            // ordinal comparer.
            string normalized = LongPath.RemoveTrailingSlash(folder);
            if (_folders.Any(s => FileSystem.AreSamePathWithPossibleCaseSensitivity(s, normalized)))
            {
                Tracer.TraceWarning($"Folder \"{folder}\" has already been added");
            }
			else
			{
                _folders.Add(normalized);
                _backupDiskScanner.AddBackupFolder(folder);
			}
        }

        public void RemoveFolder(string folder)
        {
            Guard.ArgumentIsNotNullOrEmpty(folder, "folder must not be null or empty", nameof(folder));
            Tracer.TraceWarning($"Remove folder \"{folder}\"");
            // The folder is removed by its normalized form, matching how AddFolder stored it. This
            // removal uses the same comparison as the duplicate check in AddFolder.
            string normalized = LongPath.RemoveTrailingSlash(folder);
            // RemoveWhere drops every stored entry that matches, and the scanner is told to remove
            // the folder whether or not it was in the set.
            _folders.RemoveWhere(s => FileSystem.AreSamePathWithPossibleCaseSensitivity(s, normalized));
            _backupDiskScanner.RemoveBackupFolder(folder);
        }

        public FilesData GetTotalData()
        {
            // Total statistics are filtered by the selected categories and attribute flags,
            // whereas GetDataByFolder returns a folder's unfiltered data.
            return GetSelectedCategoriesData(_backupDiskScanner.GetTotalStatistics());
        }

        public FilesData GetDataByFolder(string folder)
        {
            Guard.ArgumentIsNotNullOrEmpty(folder, "folder must not be null or empty", nameof(folder));
            FolderData folderData = _backupDiskScanner.GetFolderStatistics(folder);
            return folderData.GetData();
        }

        public FilesData GetSelectedDataByFolder(string folder)
        {
            Guard.ArgumentIsNotNullOrEmpty(folder, "folder must not be null or empty", nameof(folder));
            FolderData folderData = _backupDiskScanner.GetFolderStatistics(folder);
            return GetSelectedCategoriesData(folderData);
        }

        public FilesData GetDataByCategory(BackupFileCategory category)
        {
            FolderData foldersData = GetFoldersData();
            switch (category)
            {
                case BackupFileCategory.AllFiles:
                    // AllFiles filters only by the hidden and system flags; a concrete category
                    // also filters by its extension set, and a category missing from the extension
                    // map makes the indexer throw KeyNotFoundException.
                    return foldersData.GetData(type => IsAllowedByAttributes(type.Attributes));
                case BackupFileCategory.Other:
                    return GetOtherCategoryData(foldersData);
                default:
                    return foldersData.GetData(_categoryFileExtensions[category], UseHiddenFiles, UseSystemFiles);
            }
        }

        public ulong GetSelectedFilesCountByCategory(BackupFileCategory category)
        {
            // A category that is not selected reports zero files regardless of what the scanner
            // found.
            var count = (IsSelectedCategoriesContain(category) 
                            ? (long) GetDataByCategory(category).FilesCount 
                            : 0);
            return (ulong) count;
        }

        public bool IsFileTypeInCategory(string extension, BackupFileCategory category)
        {
            switch (category)
            {
                case BackupFileCategory.AllFiles:
                    return true;
                case BackupFileCategory.Other:
                    // Other matches an extension only when no configured category lists it;
                    // HashSet lookups here use the default string comparer, so extensions must
                    // match exactly.
                    return !_categoryFileExtensions.Any(item => item.Value.Contains(extension));
                default:
                    return _categoryFileExtensions[category].Contains(extension);
            }
        }

        public void ExcludeFile(string path)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(path, "path must not be null or white space", nameof(path));

            Tracer.TraceInformation($"Exclude file \"{path}\"");

            // Exclusion is recorded on the scanner's Folder object for the file's parent path, not
            // on this class.
            FileInfo file = _backupDiskScanner.GetFile(path);
            string parentPath = LongPath.GetParentPathUnchecked(path);
            Folder folderData = _backupDiskScanner.GetFolder(parentPath);
            folderData.ExcludeFileFromBackup(file);
        }

        public void StartMonitoring(IBackupDataSetObserver backupDataSetObserver)
        {
            Guard.EnsureArgumentIsNotNull(backupDataSetObserver);

            lock (_locker)
            {
                Tracer.TraceInformation($"Start monitoring {backupDataSetObserver.GetType()}. " +
                                        $"Total observers was {_backupDataSetObservers.Count}");
                // The scanner event is subscribed only when the first observer arrives and
                // unsubscribed when the last one leaves, so StatisticsChanged is attached at most
                // once.
                if (_backupDataSetObservers.Count == 0)
                {
                    _backupDiskScanner.StatisticsChangedEvent += StatisticsChanged;
                }
                _backupDataSetObservers.Add(backupDataSetObserver);
            }
        }

        public void StopMonitoring(IBackupDataSetObserver backupDataSetObserver)
        {
            Guard.EnsureArgumentIsNotNull(backupDataSetObserver);

            lock (_locker)
            {
                Tracer.TraceInformation($"Stop monitoring {backupDataSetObserver.GetType()}. " +
                                        $"Total observers was {_backupDataSetObservers.Count}");
                _backupDataSetObservers.Remove(backupDataSetObserver);
                if (_backupDataSetObservers.Count == 0)
                {
                    _backupDiskScanner.StatisticsChangedEvent -= StatisticsChanged;
                }
            }
        }

        private void StatisticsChanged(object sender, EventArgs args)
        {
            StatisticsChanged();
        }

        private void StatisticsChanged()
        {
            lock (_locker)
            {
                Tracer.TraceInformation("Send notification to observers about statistics changing");
                // Observers are called while holding the lock, so notifications are serialized
                // with changes to the observer list.
                _backupDataSetObservers.ForEach(o => o.StatisticsChanged());
            }
        }

        private ComponentTracer Tracer { get; }

        /// <summary>
        /// Other is computed as the union of every configured extension set, then files whose
        /// extension is in none of them and whose attributes are allowed.
        /// </summary>
        private FilesData GetOtherCategoryData(FolderData data)
        {
            var extensions = new HashSet<string>();
            foreach (var pair in _categoryFileExtensions)
            {
                pair.Value.ForEach(extension => extensions.Add(extension));
            }

            FilesData filesData = data.GetData(type =>
                !extensions.Contains(type.Extension) && IsAllowedByAttributes(type.Attributes));

            return filesData;
        }

        /// <summary>
        /// With Other selected, only extensions of unselected categories are excluded and
        /// everything else passes. Example: map Photos {jpg}, Docs {pdf}, selection {Other,
        /// Photos}: jpg and unlisted extensions count, pdf does not. With every category selected,
        /// the exclusion set is empty and only the attribute filter applies.
        /// </summary>
        private FilesData GetSelectedCategoriesData(FolderData data)
        {
            if (_selectedCategories.Contains(BackupFileCategory.Other))
            {
                var extensions = new HashSet<string>();
                _categoryFileExtensions
                    .Where(item => !_selectedCategories.Contains(item.Key))
                    .ForEach(item => extensions.AddRange(item.Value));

                return data.GetData(type =>
                    IsAllowedByAttributes(type.Attributes) && !extensions.Contains(type.Extension));
            }
            else
            {
                var extensions = new HashSet<string>();
                // Without Other, only extensions of the selected categories count, and each
                // selected category must have an entry in the extension map.
                _selectedCategories.ForEach(category => extensions.AddRange(_categoryFileExtensions[category]));
                return data.GetData(type =>
                    IsAllowedByAttributes(type.Attributes) && extensions.Contains(type.Extension));
            }
        }

        private bool IsAllowedByAttributes(BackupFileAttributes attributes)
        {
            // A file passes when it is not hidden or hidden files are allowed, and it is not
            // system or system files are allowed. Example: a hidden system file with
            // UseHiddenFiles true and UseSystemFiles false is excluded.
            var shouldInclude = !attributes.IsHidden() || UseHiddenFiles;
            var shouldSkip = !attributes.IsSystem() || UseSystemFiles;
            return shouldInclude && shouldSkip;
        }

        private void InitFileExtensionsOfCategories(IEnumerable<FileCategorySettings> categories)
        {
            // Categories whose type is BK_CATEGORY_UNDEFINED are skipped; if two entries map to
            // the same category, the later one overwrites the earlier extension set.
            var types = new[] { PredefinedBackupFileCategory.BK_CATEGORY_UNDEFINED };
            foreach (var category in categories)
            {
                var type = (PredefinedBackupFileCategory)category.Type;
                if (type.NotIn(types))
                {
                    _categoryFileExtensions[type.ToBackupFileCategory()] = category.Extensions.ToHashSet();
                }
            }
        }

        private FolderData GetFoldersData()
        {
            return _backupDiskScanner.GetTotalStatistics();
        }

        private void SelectAllCategories()
        {
            Tracer.TraceInformation("Select all categories");
            _selectedCategories.Clear();
            // Enum.GetValues yields every value, including AllFiles and Other, so after this the
            // Other branch of GetSelectedCategoriesData applies.
            _selectedCategories.AddRange(Enum.GetValues<BackupFileCategory>());
        }

        private readonly Dictionary<BackupFileCategory, HashSet<string>> _categoryFileExtensions =
            new Dictionary<BackupFileCategory, HashSet<string>>();

        /// <summary>
        /// Computed once per type; the AreEquivalent check in SelectCategory compares the selection
        /// against this list to decide when to add AllFiles.
        /// </summary>
        private static readonly List<BackupFileCategory> _categoriesExcludeAllFiles =
            Enum.GetValues<BackupFileCategory>().Except(new[] { BackupFileCategory.AllFiles }).ToList();

        private readonly HashSet<BackupFileCategory> _selectedCategories = new HashSet<BackupFileCategory>();
        /// <summary>
        /// Uses an ordinal comparer, but AddFolder and RemoveFolder match entries through the
        /// file-system path comparison instead of this comparer.
        /// </summary>
        private readonly HashSet<string> _folders = new HashSet<string>(StringComparer.Ordinal);
        private readonly List<IBackupDataSetObserver> _backupDataSetObservers = new List<IBackupDataSetObserver>();
        /// <summary>
        /// Guards only the observer list and the notifications sent to it; the category and folder
        /// sets are not accessed under this lock.
        /// </summary>
        private readonly object _locker = new object();
    }
}
