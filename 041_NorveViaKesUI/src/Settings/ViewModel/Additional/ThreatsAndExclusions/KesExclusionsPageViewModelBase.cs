/*
 * Provides the shared command plumbing for an exclusions page, while derived classes supply the
 * data and the actions. The constructor creates add, commit, delete and edit commands whose
 * execute and can-execute calls forward to abstract members. Assigning SelectedItems re-evaluates
 * edit and delete. Adding dispatches on ExclusionAddMode either to derived handlers or to a
 * category dialog raised through AddExclusionCategoryRequest. Commit is enabled while the derived
 * class reports uncommitted changes or once a new category has been confirmed.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Input;
using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.Kes.UI.Settings.ViewModel.Additional.ThreatsAndExclusions;
using NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

// ReSharper disable once CheckNamespace
namespace NorveVia.Kes.UI.Settings.ViewModel.Additional.ThreatsAndExclusions;

public abstract class KesExclusionsPageViewModelBase : BaseViewModel
{
    #region Fields

    private readonly DelegateCommand _addItem;
    private readonly DelegateCommand _commit;
    private readonly DelegateCommand _deleteItem;
    private readonly DelegateCommand _editItem;
    /// <summary>
    /// Set once a new category is confirmed, which keeps commit available even if the derived class
    /// reports no other changes.
    /// </summary>
    private bool _hasNewCategory;
    private IEnumerable _selectedItems;
    private ITreeModel _exclusionGroups;

    #endregion

    protected KesExclusionsPageViewModelBase(
        IKsvlaAvailabilityService ksvlaAvailabilityService,
        IPresetExclusionsProvider presetExclusionsProvider)
        : base("Settings")
    {
        IsKsvlaAvailable = Guard.EnsureArgumentIsNotNull(ksvlaAvailabilityService).IsKsvlaAvailable;
        PresetExclusionsProvider = Guard.EnsureArgumentIsNotNull(presetExclusionsProvider);
        // The add command takes the mode as its parameter, while delete and edit receive whatever
        // the view passes as the selection.
        _addItem = new DelegateCommand<ExclusionAddMode>(AddExclusionHandler);
        _commit = new DelegateCommand(CommitHandler, CanCommit);
        _deleteItem = new DelegateCommand<IEnumerable>(DeleteItemHandler, CanDelete);
        _editItem = new DelegateCommand<object>(EditItemHandler, CanEdit);
    }

    #region Commands

    public ICommand AddItem => _addItem;

    public ICommand Commit => _commit;

    public ICommand DeleteItem => _deleteItem;

    public ICommand EditItem => _editItem;

    #endregion

    #region Public properties

    public bool IsKsvlaAvailable { get; }

    #endregion

    #region Settings

    /// <summary>
    /// Exclusions, grouped by category.
    /// </summary>
    public ITreeModel ExclusionGroups
    {
        get => _exclusionGroups;
        protected set
        {
            _exclusionGroups = value;
            RaisePropertyChanged(nameof(ExclusionGroups));
        }
    }

    /// <summary>
    /// Selected exclusion group.
    /// </summary>
    public object SelectedItem { get; set; }

    /// <summary>
    /// Selected exclusions.
    /// </summary>
    public IEnumerable SelectedItems
    {
        get => _selectedItems;
        set
        {
            // Edit and delete both depend on the selection, so their can-execute state is raised
            // on every assignment, even if the same value is assigned again.
            _selectedItems = value;
            _editItem.RaiseCanExecuteChanged();
            _deleteItem.RaiseCanExecuteChanged();
        }
    }

    #endregion

    protected abstract IEnumerable<string> ExistingCategories { get; }
    protected abstract bool HasViewModelUncommitedChanges { get; }

    protected IPresetExclusionsProvider PresetExclusionsProvider { get; }

    private void AddExclusionHandler(ExclusionAddMode mode)
    {
        // Any mode other than the three listed throws UnexpectedValueException instead of silently
        // doing nothing.
        System.Action action = mode switch
        {
            ExclusionAddMode.ExistingExclusion => AddExistingExclusion,
            ExclusionAddMode.NewCategory => AddExclusionCategory,
            ExclusionAddMode.NewExclusion => AddNewExclusion,
            _ => throw new UnexpectedValueException(mode)
        };

        action();
    }

    protected abstract void AddExistingExclusion();

    protected abstract void AddNewExclusion();

    private void AddExclusionCategory()
    {
        // The dialog receives the existing category names and a localized default name; the
        // callback then confirms the category, sets the flag and refreshes commit.
        AddExclusionCategoryRequest.Raise(
            new AddExclusionCategoryConfirmationObject(ExistingCategories, TsPage_NewExclusionCategory),
            confirmationObj =>
            {
                ConfirmNewCategory(confirmationObj);
                // The flag is set before CanExecuteChanged is raised so that CanCommit already
                // sees it.
                _hasNewCategory = true;            
                _commit.RaiseCanExecuteChanged();
            });
    }

    // The new category's text, read under its own name from the threats-and-exclusions settings scope.
    private static string TsPage_NewExclusionCategory => LocalizedResourcesProvider.GetResourceString(nameof(TsPage_NewExclusionCategory), "ThreatsAndExclusionSettings");

    public ConfirmationRequest<AddExclusionCategoryConfirmationObject> AddExclusionCategoryRequest { get; } = new();
    public ConfirmationRequest<EmptyCategoryConfirmationObject> EmptyCategoryRequest { get; } = new();

    protected abstract void ConfirmNewCategory(AddExclusionCategoryConfirmationObject confirmationObj);

    #region Commands

    private bool CanCommit() => HasViewModelUncommitedChanges || _hasNewCategory;

    protected abstract void CommitHandler();

    private bool CanDelete(IEnumerable selectedItems)
    {
        // Null and empty selections are rejected before the derived check, so CanDeleteItems is
        // called only with at least one item.
        return selectedItems != null && selectedItems.CountNonGeneric() > 0 && CanDeleteItems(selectedItems);
    }

    protected abstract bool CanDeleteItems(IEnumerable items);

    protected abstract void DeleteItemHandler(IEnumerable selectedItems);

    private bool CanEdit(object selectedItem)
    {
        // Requires exactly one selected item, counted from the stored SelectedItems rather than
        // the argument. A null selection makes the comparison false, so editing is disabled.
        return CanEditItem(selectedItem) && _selectedItems?.CountNonGeneric() == 1;
    }

    protected abstract bool CanEditItem(object item);
    protected abstract void EditItemHandler(object selectedItem);

    #endregion
}
