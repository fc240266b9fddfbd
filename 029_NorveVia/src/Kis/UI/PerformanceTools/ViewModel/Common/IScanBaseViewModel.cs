/*
 * Scan lifecycle states and the contract common to scan view models. That contract joins progress,
 * change notification, file ownership and delete commands with categories, sort orders, delete
 * state and a selected-files controller.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common.Categories;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.Common;

/// <summary>
/// Implicit values from 0; Canceled is its own state, distinct from ScanFail.
/// </summary>
public enum ScanState
{
    Initial,
    Scaning,
    ScanFail,
    ScanCompleted,
    Canceled
}

public interface IScanBaseViewModel :
    IProgressViewModel,
    INotifyPropertyChanged,
    IFileOwner,
    IDeleteFile
{
    public ProgressPageType Type{ get; }
    public TaskProgressViewModel TaskProgress { get; }
    public ViewModelState ListState { get; }
    public IList<Category> Categories { get; }
    /// <summary>
    /// SelectedCategory and FilesSortOrder are the only setters declared here, the values a view
    /// can write back.
    /// </summary>
    public Category SelectedCategory { get; set; }
    public bool IsDeleting { get; }
    public SelectedFilesController SelectedFilesController { get; }
    public InteractionRequest DeleteFilesInteraction { get; }
    public bool IsDeleteNotificationShow { get; }
    public FilesSortOrder FilesSortOrder { get; set; }
    public IEnumerable<FilesSortOrder> FilesSortOrders { get; }
    public ICommand DeleteCommand { get; }
}
