/*
 * Shows exclusion list items as a tree grouped by category and rebuilds that tree whenever the
 * item collection changes or is replaced. ExclusionsTree groups items that have a non-blank
 * category id and name by (CategoryId, IsAdmin), adds uncategorized items as roots, and appends
 * caller-supplied empty groups so that categories with no exclusions survive rebuilds. Activate
 * must run before change events reach the page, and Deactivate detaches them along with the preset
 * commit handler. Adding, editing, deleting, renaming and committing are delegated to
 * KesExclusionViewModel commands.
 */
#nullable enable
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone;
using NorveVia.Platform.UI.Settings.ViewModel.Additional.ThreatsAndExclusions;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Settings.ViewModel.Additional.ThreatsAndExclusions;

public sealed class KesExclusionsPageViewModel : KesExclusionsPageViewModelBase, IActivationAware
{
    /// <summary>
    /// Returns only the last value assigned through the setter; it is not recomputed when
    /// individual items are toggled.
    /// </summary>
    private bool _areAllChecked;

    public KesExclusionsPageViewModel(
        KesExclusionViewModel exclusionViewModel,
        IPresetExclusionsProvider presetExclusionsProvider,
        IKsvlaAvailabilityService ksvlaAvailabilityService)
        : base(ksvlaAvailabilityService, presetExclusionsProvider)
    {
        ExclusionViewModel = Guard.EnsureArgumentIsNotNull(exclusionViewModel);
        // The first tree carries no extra empty groups, and no change events are subscribed until
        // Activate runs.
        ExclusionGroups = new ExclusionsTree(ExclusionViewModel.Items, null);
    }

    public KesExclusionViewModel ExclusionViewModel { get; }
    public ExclusionsPresetListViewModelBase? ExclusionsPresetViewModel { get; private set; }

    public bool AreAllChecked
    {
        get => _areAllChecked;
        set
        {
            // Only root-level entries are set: groups through IsCheckedGroup and uncategorized
            // items through IsChecked.
            ExclusionGroups.Roots
                .OfType<ExclusionPathGroup>()
                .ForEach(g => g.IsCheckedGroup = value);
            ExclusionGroups.Roots
                .OfType<ExclusionListItem>()
                .ForEach(g => g.IsChecked = value);
            _areAllChecked = value;
            RaisePropertyChanged(nameof(AreAllChecked));
        }
    }

    public void Activate()
    {
        ExclusionViewModel.ItemsChanged += ItemsChangedHandler;
        ExclusionViewModel.Items.CollectionChanged += OnExclusionsChanged;
        ExclusionViewModel.PropertyChanged += OnExclusionViewModelChanged;
    }

    public void Deactivate()
    {
        ExclusionViewModel.ItemsChanged -= ItemsChangedHandler;
        ExclusionViewModel.Items.CollectionChanged -= OnExclusionsChanged;
        ExclusionViewModel.PropertyChanged -= OnExclusionViewModelChanged;

        // A preset view model exists only after AddExistingExclusion has run.
        if (ExclusionsPresetViewModel is not null)
        {
            ExclusionsPresetViewModel.OnCommited -= ExclusionPresetCommitHandler;
        }
    }

    protected override IEnumerable<string> ExistingCategories =>
        ExclusionGroups.Roots.OfType<ExclusionPathGroup>().Select(g => g.CategoryName);

    protected override bool HasViewModelUncommitedChanges => ExclusionViewModel.HasUncommittedChanges;

    protected override void AddExistingExclusion()
    {
        // The preset list is built over the current items, and its commit returns through
        // ExclusionPresetCommitHandler, which moves ListEditionState back to BeginAdd.
        ExclusionsPresetViewModel = new ExclusionsPresetListViewModel(ExclusionViewModel.Items, PresetExclusionsProvider);
        ExclusionsPresetViewModel.OnCommited += ExclusionPresetCommitHandler;
        ExclusionViewModel.ListEditionState = ListEditionState.BeginAddSubscription;
    }

    protected override void AddNewExclusion()
    {
        // The category for the new item comes from the last selected group, so selecting groups A
        // and then B assigns B.
        var selectedGroup = TryGetLastSelectedGroup();

        ExclusionViewModel.BeginAdd.Execute(null);

        if (ExclusionViewModel.EditItem is null)
        {
            Tracer.TraceError("Unable to set new exclusion category name since 'Edit Item' is null");
        }
        else if (selectedGroup is not null)
        {
            ExclusionViewModel.EditItem.CategoryId = selectedGroup.Id;
            ExclusionViewModel.EditItem.CategoryName = selectedGroup.Name;
        }
    }

    /// <summary>
    /// If any group is selected, only the groups decide and selected exclusion items are ignored;
    /// for example, an editable group plus a non-editable item gives true. An empty selection gives
    /// true.
    /// </summary>
    protected override bool CanDeleteItems(IEnumerable items)
    {
        var groups = items.OfType<ExclusionPathGroup>().ToArray();

        return groups.Length != 0
            ? groups.All(group => group.IsEditable)
            : items.OfType<ExclusionListItem>().All(i => i.IsEditable);
    }

    protected override bool CanEditItem(object item) => item switch
    {
        ExclusionListItem exclusion => exclusion.IsEditable,
        ExclusionPathGroup group => group.IsEditable,
        _ => false
    };

    protected override void ConfirmNewCategory(AddExclusionCategoryConfirmationObject confirmationObj)
    {
        // Duplicate names are matched case-insensitively against root groups, so "Temp" blocks
        // "temp". Unlike a rename, the name is not trimmed here.
        if (ExclusionGroups.Roots.OfType<ExclusionPathGroup>().Contains(g => g.CategoryName.Equals(confirmationObj.CategoryName, StringComparison.OrdinalIgnoreCase)))
        {
            Tracer.TraceInformation($"Skip adding new category with name [{confirmationObj.CategoryName}]");
        }
        else
        {
            Tracer.TraceInformation($"Adding exclusion category [{confirmationObj.CategoryName}]");

            // The id returned by the view model becomes the id of the new empty group, which the
            // copy constructor appends after the existing roots.
            var id = ExclusionViewModel.AddExclusionCategory(confirmationObj.CategoryName, null);

            AddNewCategory(confirmationObj.CategoryName, id);
        }
    }

    protected override void CommitHandler()
    {
        var emptyGroups = ExclusionGroups.Roots.OfType<ExclusionPathGroup>()
            .Where(g => !g.Exclusions.Any())
            .ToList();

        if (emptyGroups.Count > 0)
        {
            // The commit runs only in the dialog callback, which ignores its argument; when no
            // group is empty, the commit runs at once.
            EmptyCategoryRequest.Raise(new EmptyCategoryConfirmationObject(emptyGroups.Select(g => g.CategoryName)), _ =>
            {
                ExclusionViewModel.CommitCommand.Execute(null);
                // Categories are deleted after the commit has executed.
                ExclusionViewModel.DeleteExclusionCategories(emptyGroups);
            });
        }
        else
        {
            ExclusionViewModel.CommitCommand.Execute(null);
        }
    }

    protected override void DeleteItemHandler(IEnumerable selectedItems)
    {
        var selectedGroups = selectedItems.OfType<ExclusionPathGroup>().ToArray();

        // These queries are deferred and are enumerated against the current tree inside the
        // ExclusionsTree constructor, before ExclusionGroups is reassigned.
        var emptyGroups = GetEmptyGroups();

        var emptySelectedGroups = selectedGroups.Where(group => !group.Exclusions.Any());

        if (emptySelectedGroups.Any())
        {
            // Empty groups the user selected are dropped from the preserved set, so they
            // disappear.
            emptyGroups = emptyGroups.Where(eg => !emptySelectedGroups.Any(esg => esg.Equals(eg)));
        }

        Tracer.TraceInformation($"Empty groups won't be deleted: [{string.Join(", ", emptyGroups.Select(g => g.CategoryName))}]");

        // Selected items are bucketed by the same (CategoryId, IsAdmin) key the tree uses for
        // grouping.
        var groupedSelectedItems = selectedItems.OfType<ExclusionListItem>().GroupBy(i => (i.CategoryId, i.IsAdmin)).ToArray();

        // A group that is not itself selected but has every exclusion selected is kept as a new
        // empty group with the same name, id and admin flag. For example, "Logs" with 3
        // exclusions, all 3 selected, stays as an empty "Logs".
        var updatedGroups = ExclusionGroups.Roots.OfType<ExclusionPathGroup>()
            .Where(group =>
            {
                var selectedItem = groupedSelectedItems.FirstOrDefault(g => g.Key.CategoryId == group.Id && g.Key.IsAdmin == group.IsAdmin);

                return !selectedGroups.Contains(g => g.Equals(group)) &&
                    selectedItem is not null &&
                    selectedItem.Count() == group.Exclusions.Count();
            })
            .Select(group => new ExclusionPathGroup(group.CategoryName, group.Id, group.IsAdmin, []));

        if (updatedGroups.Any())
        {
            Tracer.TraceInformation($"Empty groups after delete: [{string.Join(", ", updatedGroups.Select(g => g.CategoryName))}]");

            emptyGroups = emptyGroups.Concat(updatedGroups);
        }

        // The tree is rebuilt while the items still exist, so it briefly holds both the populated
        // group and its empty copy. Once deletion raises CollectionChanged during activation,
        // UpdateExclusionGroups keeps only the copy, because no remaining item matches its id.
        ExclusionGroups = new ExclusionsTree(ExclusionViewModel.Items, emptyGroups);

        // Deleting a group deletes all its exclusions together with any individually selected
        // items.
        var groupsExclusions = selectedGroups.SelectMany(g => g.Exclusions);

        var allExclusions = groupsExclusions.Concat(selectedItems.OfType<ExclusionListItem>());

        ExclusionViewModel.DeleteSelected.Execute(allExclusions);
        // Categories are removed after their exclusions.
        ExclusionViewModel.DeleteExclusionCategories(selectedGroups);
    }

    protected override void EditItemHandler(object selectedItem)
    {
        // Item edits pass the whole SelectedItems, not just the clicked item.
        if (selectedItem is ExclusionListItem)
        {
            ExclusionViewModel.BeginEdit.Execute(SelectedItems);
        }

        if (selectedItem is ExclusionPathGroup selectedGroup)
        {
            AddExclusionCategoryRequest.Raise(new AddExclusionCategoryConfirmationObject(ExistingCategories, selectedGroup.CategoryName), confirmationObj =>
            {
                // The trimmed name is compared case-insensitively with every group, including the
                // one being renamed; renaming "Temp" to " temp " matches "Temp" and is silently
                // skipped.
                var newCategoryName = confirmationObj.CategoryName.Trim();

                if (ExclusionGroups.Roots
                    .OfType<ExclusionPathGroup>()
                    .None(g => g.CategoryName.Equals(newCategoryName, StringComparison.OrdinalIgnoreCase)))
                {
                    ExclusionViewModel.RenameExclusionCategory(selectedGroup.Id, newCategoryName);
                }
            });
        }
    }

    private void ExclusionPresetCommitHandler(IEnumerable<ExclusionPresetListItem> newItems)
    {
        var exclusionPresetList = newItems.ToList();

        // An empty preset selection adds nothing but still returns the state to BeginAdd.
        if (exclusionPresetList.Count > 0)
        {
            ExclusionViewModel.AddPresetExclusions(exclusionPresetList);
        }

        ExclusionViewModel.ListEditionState = ListEditionState.BeginAdd;
    }

    private void OnExclusionsChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs eventArgs) => UpdateExclusionGroups();

    private void OnExclusionViewModelChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Commit availability is refreshed only when HasUncommittedChanges changes and Commit is a
        // DelegateCommand.
        if (e.PropertyName is nameof(KesExclusionViewModel.HasUncommittedChanges)
            && Commit is DelegateCommand delegateCommand)
        {
            delegateCommand.RaiseCanExecuteChanged();
        }
    }

    private void UpdateExclusionGroups()
    {
        // Empty groups from the previous tree are carried into the rebuilt one.
        var emptyGroups = GetEmptyGroups();

        ExclusionGroups = new ExclusionsTree(ExclusionViewModel.Items, emptyGroups);
    }

    private void ItemsChangedHandler(System.Collections.ObjectModel.ObservableCollection<ExclusionListItem>? oldItems,
        System.Collections.ObjectModel.ObservableCollection<ExclusionListItem>? newItems)
    {
        // Both arguments are dereferenced: the subscription moves from the replaced collection to
        // the new one, and then the tree is rebuilt from the new items.
        oldItems!.CollectionChanged -= OnExclusionsChanged;
        newItems!.CollectionChanged += OnExclusionsChanged;
        UpdateExclusionGroups();
    }

    private void AddNewCategory(string newCategoryName, string categoryId)
    {
        // The copy constructor keeps the existing roots and appends a non-admin group with no
        // exclusions.
        ExclusionGroups = new ExclusionsTree((ExclusionsTree)ExclusionGroups, newCategoryName, categoryId);
    }

    private IEnumerable<ExclusionPathGroup> GetEmptyGroups()
    {
        // The second condition drops a preserved group once Items contains exclusions with its id
        // and admin flag, because the regular grouping then creates that group.
        return ExclusionGroups.Roots
            .OfType<ExclusionPathGroup>()
            .Where(group => !group.Exclusions.Any() && ExclusionViewModel.Items.None(exclusion => exclusion.CategoryId == group.Id && exclusion.IsAdmin == group.IsAdmin));
    }

    private ExclusionPathGroup? TryGetLastSelectedGroup()
    {
        var selectedItem = SelectedItems;
        // SelectedItems may be null, and in that case null is returned.
        return selectedItem?.OfType<ExclusionPathGroup>().LastOrDefault();
    }

    /// <summary>
    /// Roots are ordered as categorized groups, then uncategorized items, then extra empty groups.
    /// </summary>
    private sealed class ExclusionsTree : ITreeModel
    {
        private readonly List<object> _roots;

        public ExclusionsTree(IEnumerable<ExclusionListItem> exclusions, IEnumerable<ExclusionPathGroup>? exclusionGroups)
        {
            // An item with a blank category id or a blank name is treated as uncategorized, and
            // each group takes its name from its first item.
            _roots = exclusions
                .Where(e => e.CategoryId.IsNotNullOrWhiteSpace() && e.CategoryName.IsNotNullOrWhiteSpace())
                .GroupBy(e => (e.CategoryId, e.IsAdmin))
                .Select(e => new ExclusionPathGroup(e.First().CategoryName, e.Key.CategoryId, e.Key.IsAdmin, e))
                .Cast<object>()
                .ToList();

            _roots.AddRange(exclusions.Where(e => string.IsNullOrWhiteSpace(e.CategoryId) || string.IsNullOrWhiteSpace(e.CategoryName)));

            if (exclusionGroups is not null && exclusionGroups.Any())
            {
                _roots.AddRange(exclusionGroups);
            }

            InitCount();
        }

        public ExclusionsTree(ExclusionsTree tree, string category, string categoryId)
        {
            // The roots are copied into a new list, so the source tree is left unchanged.
            _roots = new List<object>(tree._roots)
            {
                new ExclusionPathGroup(category, categoryId, false, [])
            };

            InitCount();
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        public IEnumerable Roots => _roots;

        public int Count { get; private set; }

        public IEnumerable GetChildren(object parent)
        {
            Guard.ArgumentIsNotNull(parent);

            // Only groups have children; any other node yields an empty sequence.
            return (parent as ExclusionPathGroup)?.Exclusions ?? [];
        }

        /// <summary>
        /// Counts roots plus group children: two groups with 3 and 1 exclusions and one
        /// uncategorized item give 3 + 4 = 7.
        /// </summary>
        private void InitCount() => Count = _roots.Count + _roots.OfType<ExclusionPathGroup>().Sum(g => g.Exclusions.Count());
    }
}
