/*
 * Base for trusted-path lists. Subclasses supply the stored paths and do the actual add and
 * remove. This class builds the rows, routes each row's copy and remove back to itself and reloads
 * the list after every change. AddCommand runs the subclass's AddCommandAction, and in both
 * subclasses here that ends in AddItem, so the store is changed before the reload.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Input;

namespace NorveVia.Kart.UI.Settings.ViewModel.Exclusions;

public abstract class BaseTrustedListViewModel : BaseViewModel
{
    private readonly IClipboardService _clipboard;

    public DelegateCommand AddCommand { get; }

    public ObservableCollection<ExclusionsListItemViewModel> TrustedList { get; } = new();

    public bool IsEmpty => TrustedList.Count == 0;

    protected virtual StringComparison PathStringComparison { get; } = StringComparison.OrdinalIgnoreCase;

    protected abstract IList<string> GetTrustedPaths();

    protected BaseTrustedListViewModel(IClipboardService clipboard)
    {
        _clipboard = clipboard.EnsureArgumentIsNotNull();

        AddCommand = new DelegateCommand(AddCommandAction);
    }

    /// <summary>
    /// Fetches the paths first, then clears the rows and adds one row per path, skipping paths
    /// already present under PathStringComparison. IsEmpty is raised by hand because it is
    /// computed.
    /// </summary>
    public void UpdateList()
    {
        var list = GetTrustedPaths();

        TrustedList.Clear();

        foreach (var path in list)
            AddListItem(path);

        RaisePropertyChanged(nameof(IsEmpty));
    }

    /// <summary>
    /// The store is changed first and then reloaded, so the rows show what the subclass actually
    /// kept.
    /// </summary>
    protected void AddItem(string trustedItemPath)
    {
        AddItemImpl(trustedItemPath);

        UpdateList();
    }

    protected abstract void AddCommandAction();

    protected abstract void RemoveItem(string trustedItemPath);

    protected abstract void AddItemImpl(string trustedItemPath);

    private void CopyAction(string path) => _clipboard.SetText(path);

    private void RemoveAction(string path)
    {
        Tracer.TraceMethodStart();

        // An unknown path is only logged. For a known one, the argument path itself is passed to
        // RemoveItem.
        var item = TrustedList.FirstOrDefault(i => IsPathEquals(i.Path, path));

        if (item == null)
        {
            Tracer.TraceMethodWarning($"Cant rewove item with path doesnt exist: '{path}'");

            return;
        }

        RemoveItem(path);

        UpdateList();
    }

    private void AddListItem(string trustedItemPath)
    {
        if (TrustedList.Any(i => IsPathEquals(i.Path, trustedItemPath)))
            return;

        TrustedList.Add(GetNewItem(trustedItemPath));
    }

    private ExclusionsListItemViewModel GetNewItem(string path) =>
        new(path, CopyAction, RemoveAction);

    private bool IsPathEquals(string path1, string path2) =>
        path1.Equals(path2, PathStringComparison);
}
