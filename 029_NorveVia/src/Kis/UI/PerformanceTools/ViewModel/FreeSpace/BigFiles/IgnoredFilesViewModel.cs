/*
 * Shows the large files the user has excluded from cleanup and lets them be taken off that
 * excluded list. Records come from the large-files registry and are split by importance into
 * regular and important lists inside one BigFilesCategory. LoadAndSync rebuilds the category under
 * a lock off the UI thread, and InUiAsync moves selection clearing and property notifications back
 * to the UI thread. Deleting takes the selected ids on the UI thread, removes them from the
 * registry in a background task, then reloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common.Categories;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;


namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.FreeSpace.BigFiles {

public sealed class IgnoredFilesViewModel  :
BaseViewModel, 
IFileOwner {
public SelectedFilesController SelectedFilesController { get; }
public BigFilesCategory? BigFilesSelectedCategory { get; private set; }
/// <summary>
/// Adds the file to the shared selection without notification, then refreshes both lists and the
/// selected total size; returns false in every case.
/// </summary>
public bool AddSelectedFile (FileViewModel fileViewModel) {
Guard.AssertIsUiThread();
Tracer.TraceInformation("AddSelectedFiles " + fileViewModel);
SelectedFilesController.AddSelectedFileSilently(fileViewModel);
SyncSelection();
return false;
}
public void RemoveSelectedFile (FileViewModel fileViewModel) {
Guard.AssertIsUiThread();
Tracer.TraceInformation("RemoveSelectedFiles " + fileViewModel);
SelectedFilesController.RemoveSelectedFileSilently(fileViewModel);
SyncSelection();
}
public bool IsLoading {
get {
return _isLoading;
}
private set {
if (value == _isLoading)
return ;
_isLoading = value;
InUiAsync(() => { RaisePropertyChanged("IsLoading"); });
}
}
public ICommand DeleteCommand { get; }
public ICommand LearnMoreCommand { get; }
/// <summary>
/// Requires BigFilesSelectedCategory to be set by LoadAndSync before any file can be selected.
/// </summary>
private void SyncSelection () {
Guard.AssertIsUiThread();
BigFilesSelectedCategory!.RegularFiles.SyncSelection();
BigFilesSelectedCategory.ImportantFiles.SyncSelection();
SelectedFilesController.UpdateSelectedFilesSize();
}
/// <summary>
/// Runs off the UI thread, so clearing the old selection is queued to the UI thread.
/// </summary>
private void LoadIgnoredLargeFiles (SortType sortBy, bool sortAscending, out List<FileViewModel> notImportantFiles, out List<FileViewModel> importantFiles) {
InUiAsync(() => { SelectedFilesController.ClearSelectedFiles(); });
var ignoredLargeFiles = _largeFilesRegistry.GetIgnoredRecords(sortAscending, sortBy);
// On an empty result both out parameters receive the same empty list instance.
if (ignoredLargeFiles.Count <= 0) {
importantFiles = notImportantFiles = new List<FileViewModel>();
return ;
}
notImportantFiles = new List<FileViewModel>(ignoredLargeFiles.Count);
importantFiles = new List<FileViewModel>(ignoredLargeFiles.Count);
foreach (var largeFileInfo in ignoredLargeFiles) {
                // The display name is the last path segment, so "C:\x\movie.iso" shows as
                // "movie.iso".
                var fileViewModel = new FileViewModel(FeaturePromoMode.None, this, System.IO.Path.GetFileName(largeFileInfo.Path), largeFileInfo.Path, largeFileInfo.Size, largeFileInfo.CreationDate, largeFileInfo.Type, largeFileInfo.Id, 0, false)
			; if (largeFileInfo.Importance == FileImportance.ImportantFile) importantFiles.Add(fileViewModel); else notImportantFiles.Add(fileViewModel);
}
}
private void LoadAndSync () {
// The lock stops overlapping reloads from interleaving their category rebuilds.
lock (_locker) {
InUiAsync(() => {
Tracer.TraceInformation("LoadAndSync start");
IsLoading = true;
});
try {
LoadIgnoredLargeFiles(SortType.None, true, out var notImportantFiles, out var importantFiles);
// Example: regular sizes 100 and 50 with an important size of 25 give a total of 175.
var totalSize = (notImportantFiles.Sum((x) => x.Size) + importantFiles.Sum((x) => x.Size));
BigFilesSelectedCategory = new BigFilesCategory(SelectedFilesController, FilesSortOrder.ByName, FileType.FT_Large, totalSize, 0, notImportantFiles, importantFiles);
}
finally {
InUiAsync(() => {
IsLoading = false;
RaisePropertyChanged("BigFilesSelectedCategory");
Tracer.TraceInformation("LoadAndSync end");
});
}
}
}
private void OnDeleteFromIgnored () {
Guard.AssertIsUiThread();
// Ids are copied here on the UI thread, before the background reload clears the selection.
var allFileIdsToDelete = SelectedFilesController.SelectedFiles.Select((f) => f.Id).ToList();
Task.Factory.StartNew(() => {
try {
_largeFilesRegistry.RemoveFilesFromIgnored(allFileIdsToDelete);
}
finally {
// Reloads even when removal fails, so the view matches what the registry now holds.
LoadAndSync();
}
});
}
DefaultIconProvider IFileOwner.DefaultIconProvider { get; }
const string LearnMoreHelpTopicKey = "BigFilesExclusionsLearnMoreAboutImportantFiles";
bool _isLoading;
readonly ILargeFilesRegistry _largeFilesRegistry;
/// <summary>
/// Serializes LoadAndSync calls made from background tasks.
/// </summary>
readonly object _locker;
}
}
