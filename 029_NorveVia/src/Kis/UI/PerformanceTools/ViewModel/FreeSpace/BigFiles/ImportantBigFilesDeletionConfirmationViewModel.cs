/*
 * Asks the user to confirm deleting files marked important and lists those files with the shared
 * selection controller and sort order. Either delete command confirms the dialog and records
 * whether the files go to the Recycle Bin or are deleted permanently, so the caller reads
 * NeedToDeletePermanently once IsConfirmed is true.
 */
using System.Collections.Generic;
using System.Windows.Input;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common.Categories;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;


namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.FreeSpace.BigFiles {

public class ImportantBigFilesDeletionConfirmationViewModel  :
ConfirmationObject {
public ImportantBigFilesDeletionConfirmationViewModel (ISelectedFilesController selectedFilesController, IList<FileViewModel> files, FilesSortOrder sortOrder, ICommand learnMoreCommand) {
DeleteFilesToRecycleBinCommand = new DelegateCommand(OnDeleteFilesToRecycleBin);
DeleteFilesPermanentlyCommand = new DelegateCommand(OnDeleteFilesPermanently);
FilesToDelete = new BigFilesCategoryItems(selectedFilesController, files, sortOrder);
LearnMoreCommand = learnMoreCommand;
}
public BigFilesCategoryItems FilesToDelete { get; }
public bool NeedToDeletePermanently { get; private set; }
public ICommand DeleteFilesPermanentlyCommand { get; }
public ICommand DeleteFilesToRecycleBinCommand { get; }
public ICommand LearnMoreCommand { get; }
private void OnDeleteFilesPermanently () {
// The flag is set before confirming so it already holds the chosen mode when IsConfirmed turns
// true.
NeedToDeletePermanently = true;
IsConfirmed = true;
}
private void OnDeleteFilesToRecycleBin () {
NeedToDeletePermanently = false;
IsConfirmed = true;
}
}
}
