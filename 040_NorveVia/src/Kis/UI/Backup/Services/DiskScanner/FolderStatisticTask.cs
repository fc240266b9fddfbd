/*
 * Background task that keeps cached FolderData for the root and for each backup folder,
 * recomputing an entry only when the folder's DataVersion differs from the version cached with it,
 * and raises StatisticsChangedEvent when results change. Get reads the cache and returns an empty
 * FolderData for folders that are not cached.
 */
using System;
using System.Collections.Concurrent;
using NorveVia.UI.Framework.Guards;


namespace NorveVia.Kis.UI.Backup.Services.DiskScanner
{
    public sealed class FolderStatisticTask : BackgroundTask
    {
        private sealed class FolderStatistics
        {
            public FolderStatistics()
            {
                Data = new FolderData();
            }

            public FolderData Data { get; set; }
            public int Version { get; set; }
        }

        /// <summary>
        /// The default empty handler lets DoWork raise the event without a null check.
        /// </summary>
        public event EventHandler StatisticsChangedEvent = (sender, args) => { };

        public FolderStatisticTask(BackupDataSet dataSet, Folder root)
        {
            Guard.ArgumentIsNotNull(dataSet);
            Guard.ArgumentIsNotNull(root);

            DataSet = dataSet;
            _root = root;

            Start();
        }

        public FolderData Get(Folder folder)
        {
            Guard.ArgumentIsNotNull(folder);

            FolderStatistics result;
            if (_statisticsDictionary.TryGetValue(folder, out result))
                return result.Data;

            return new FolderData();
        }

        public bool IsUpdating { get; private set; }

        public override bool IsLimitExceeded => false;

        public void Clear()
        {
            _statisticsDictionary.Clear();
        }

        public override bool DoWork()
        {
            var somethingWasChanged = UpdateFolderStatistics(_root);

            foreach (var backupFolder in DataSet.GetBackupFolders())
                somethingWasChanged |= UpdateFolderStatistics(backupFolder);

            // Also fires on the first pass after changes stop, so listeners see IsUpdating turn
            // false: pass one changes data and raises the event with IsUpdating true, pass two
            // finds no change and raises it with false, pass three raises nothing.
            var stateIsChanged = somethingWasChanged || IsUpdating;
            IsUpdating = somethingWasChanged;

            if (stateIsChanged)
                StatisticsChangedEvent(this, EventArgs.Empty);

            return false;
        }

        private bool UpdateFolderStatistics(Folder folder)
        {
            Guard.ArgumentIsNotNull(folder);
            var somethingWasChanged = false;

            // A new entry starts at version 0, the same as an untouched folder, so such a folder
            // keeps an empty result until its data changes.
            var statistics = _statisticsDictionary.GetOrAdd(folder, new FolderStatistics());
            if (folder.DataVersion != statistics.Version)
            {
                IsUpdating = true;
                statistics.Version = folder.DataVersion;
                // The cached FolderData is replaced rather than mutated, so an instance already
                // returned by Get is not altered here.
                statistics.Data = folder.GetFolderData();
                somethingWasChanged = true;
            }

            return somethingWasChanged;
        }

        private readonly Folder _root;
        private readonly ConcurrentDictionary<Folder, FolderStatistics> _statisticsDictionary = new ConcurrentDictionary<Folder, FolderStatistics>();
    }
}
