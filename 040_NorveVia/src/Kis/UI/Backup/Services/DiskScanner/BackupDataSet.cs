/*
 * Holds the state shared between the UI and the scanner threads: the folders chosen for backup,
 * the excluded folders, the excluded files of each folder, and a queue of folders waiting to be
 * scanned. Adding a backup folder, or taking a folder out of exclusions, enqueues it and sets a
 * manual-reset event that scanner idle waits block on. GetNextFolderToScan resets that event once
 * the queue drains. A separate auto-reset event, set through FoldersDataChanged, wakes the
 * statistics thread.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using NorveVia.UI.Common.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;

namespace NorveVia.Kis.UI.Backup.Services.DiskScanner
{
public sealed class BackupDataSet
{
  private readonly ConcurrentSet<Folder> _backupFolders = new();
  private readonly ConcurrentSet<Folder> _excludedFolders = new();

  /// <summary>
  /// Reassigned by Clear, so readers dequeue from whichever instance the field holds at that
  /// moment.
  /// </summary>
  private ConcurrentQueue<Folder> _foldersScanQueue = new();

  private readonly ConcurrentDictionary<Folder, ConcurrentDictionary<string, FileInfo>> _excludedFiles = new();

  /// <summary>
  /// Manual-reset: it stays signalled while items remain, so every idle wait returns at once until
  /// the queue is emptied.
  /// </summary>
  private readonly ManualResetEvent _hasFolderToScanEvent = new(false);
  private readonly AutoResetEvent _foldersDataChangedEvent = new(false);

  #region backup folders
  public void AddBackupFolder(Folder folder)
  {
    _backupFolders.TryAdd(folder);
    folder.DataChanged();
    AddFolderToScanQueue(folder);
  }
  public void RemoveBackupFolder(Folder folder)
  {
    _backupFolders.TryRemove(folder);
    folder.DataChanged();
  }
  public IEnumerable<Folder> GetBackupFolders()
  {
    return _backupFolders;
  }
  #endregion

  #region excluded folder
  public void AddFolderToExclusions(Folder folder)
  {
    _excludedFolders.TryAdd(folder);
  }
  public void RemoveFolderFromExclusions(Folder folder)
  {
    _excludedFolders.TryRemove(folder);
    AddFolderToScanQueue(folder);
  }
  #endregion

  #region folders statistic queue
  public void AddFolderToScanQueue(Folder folder)
  {
    _foldersScanQueue.Enqueue(folder);
    _hasFolderToScanEvent.Set();
  }
  public void WaitForFolderToScan(TimeSpan timeout)
  {
    _hasFolderToScanEvent.WaitOne(timeout);
  }
  public Folder GetNextFolderToScan()
  {
    // On an empty queue TryDequeue leaves folder null, and null is returned.
    _foldersScanQueue.TryDequeue(out var folder);
    // The event is cleared only after the last item has been taken, so scanners keep running while
    // work remains.
    if (_foldersScanQueue.IsEmpty)
    {
      _hasFolderToScanEvent.Reset();
    }
    return folder;
  }
  #endregion

  internal void FoldersDataChanged()
  {
    _foldersDataChangedEvent.Set();
  }
  public void WaitForFoldersDataChanged(TimeSpan timeout)
  {
    _foldersDataChangedEvent.WaitOne(timeout);
  }

  public bool IsBackupFolder(Folder folder)
  {
    return _backupFolders.Contains(folder);
  }
  public bool IsFolderExcluded(Folder folder)
  {
    return _excludedFolders.Contains(folder);
  }

  public bool IsFolderSelected(Folder folder)
  {
    // Walks from the folder up through its ancestors, and the nearest one that is a backup folder
    // or an excluded folder decides. Example: with C:\Data as a backup folder and C:\Data\Tmp
    // excluded, C:\Data\Tmp\X reaches Tmp first and is not selected, while C:\Data\Docs reaches
    // Data and is selected. Backup is checked before exclusion at each level, so a folder in both
    // sets counts as selected.
    for (var parent = folder; parent != null; parent = parent.Parent)
    {
      if (_backupFolders.Contains(parent)) return true;
      if (_excludedFolders.Contains(parent)) return false;
    }
    return false;
  }

  public bool IsFileExcluded(Folder parent, string fileName)
  {
    return
      _excludedFiles.TryGetValue(parent, out var fileList) &&
      fileList.ContainsKey(fileName);
  }
  public void ExcludeFileFromBackup(Folder parent, FileInfo file)
  {
    // The ordinal comparer makes file-name matching case-sensitive.
    var fileList = _excludedFiles.GetOrAdd(parent,
                                           new ConcurrentDictionary<string, FileInfo>(StringComparer.Ordinal));
    // DataChanged fires only for a new name; excluding the same name again keeps the first
    // FileInfo and raises nothing.
    if (fileList.TryAdd(file.Name, file))
    {
      parent.DataChanged();
    }
  }

  public void IncludeFileToBackup(Folder parent, string fileName)
  {
    if (_excludedFiles.TryGetValue(parent, out var fileList))
    {
      if (fileList.TryRemove(fileName, out _))
      {
        parent.DataChanged();
      }
    }
  }

  public IEnumerable<FileInfo> GetExcludedFiles(Folder folder)
  {
    if (_excludedFiles.TryGetValue(folder, out var fileList))
    {
      return fileList.Values;
    }
    return Enumerable.Empty<FileInfo>();
  }
  public IEnumerable<string> GetAllExcludedFiles()
  {
    List<string> files = new();
    foreach (var list in _excludedFiles)
    {
      // File names are appended straight to FullPath, with no separator added.
      string pathPrefix = list.Key.FullPath;
      list.Value.Keys
        .ForEach(file => files.Add(pathPrefix + file));
    }
    return files;
  }

  public void Clear()
  {
    _backupFolders.Clear();
    _excludedFolders.Clear();
    _excludedFiles.Clear();
    _foldersScanQueue = new(); // вместо Clear() - а то могут быть очень старые данные
  }
}
}
