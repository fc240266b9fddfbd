/*
 * Shows blocked paths as rows and sends each row's copy, unblock and move-to-trusted actions back
 * to this class. Subclasses supply the paths and carry out the unblock and trust operations. After
 * each operation the whole list is reloaded from GetBlockedPaths instead of being edited in place.
 * Moving to trusted first raises a confirmation request, and only a confirmed request reaches
 * MoveToTrusted.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Input;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kart.UI.Settings.ViewModel.BlockedItems;

public abstract class BaseBlockedListViewModel : BaseViewModel
{
    private readonly IClipboardService _clipboard;

    public ObservableCollection<BlockedListItemViewModel> BlockedList { get; } = new();

    public bool IsEmpty => BlockedList.Count == 0;

    public InteractionRequest<ConfirmationObject> MoveToTrustedRequest { get; } = new();

    /// <summary>
    /// Every path match in this class uses this comparison, including the de-duplication during a
    /// rebuild; subclasses can override it.
    /// </summary>
    protected virtual StringComparison PathStringComparison { get; } = StringComparison.OrdinalIgnoreCase;

    protected BaseBlockedListViewModel(IClipboardService clipboard)
    {
        _clipboard = clipboard.EnsureArgumentIsNotNull();
    }

    /// <summary>
    /// Paths are fetched before the rows are cleared, and then the rows are rebuilt. IsEmpty is
    /// computed, so its change has to be raised by hand at the end.
    /// </summary>
    public void UpdateList()
    {
        var list = GetBlockedPaths();

        BlockedList.Clear();

        foreach (var path in list)
            AddListItem(path);

        RaisePropertyChanged(nameof(IsEmpty));
    }

    protected abstract IList<string> GetBlockedPaths();

    protected abstract bool TryUnblockItem(string blockedItemPath);

    protected abstract bool MoveToTrustedItemImpl(string blockedItemPath);

    protected abstract bool TryUnblockItemWithSecureDesktop(string blockedItemPath);

    private void CopyAction(string path)
    {
        Tracer.TraceMethodStart();

        _clipboard.SetText(path);
    }

    private void UnblockItemWithSecureDesktop(string blockedItemPath) =>
        TryUnblockItemWithSecureDesktop(blockedItemPath);

    private void MoveToTrustedItem(string blockedItemPath)
    {
        // Unblocking is tried only after the path has been moved to trusted.
        if (!MoveToTrustedItemImpl(blockedItemPath)) 
            return;

        TryUnblockItem(blockedItemPath);
    }

    private void UnblockAction(string path)
    {
        Tracer.TraceMethodStart();

        // The row is looked up again, so only a path still shown is acted on, and the stored row
        // path is the one passed on.
        var item = BlockedList.FirstOrDefault(i => IsPathEquals(i.Path, path));

        if (item == null)
        {
            Tracer.TraceMethodWarning($"Cant unblock item with path doesnt exist: '{path}'");

            return;
        }

        UnblockItemWithSecureDesktop(item.Path);

        // The list reloads whether or not the unblock succeeded.
        UpdateList();
    }

    private void MoveToTrustedAction(string path)
    {
        Tracer.TraceMethodStart();

        // A second click while the confirmation is still raised adds nothing, so only one prompt
        // is open at a time.
        if (!MoveToTrustedRequest.IsRaised)
            MoveToTrustedRequest.Raise(new ConfirmationObject(() => MoveToTrusted(path)));
    }

    private void MoveToTrusted(string path)
    {
        Tracer.TraceMethodStart();

        var item = BlockedList.FirstOrDefault(i => IsPathEquals(i.Path, path));

        if (item == null)
        {
            Tracer.TraceMethodWarning($"Cant move to trusted, item with path doesnt exist: '{path}'");

            return;
        }

        MoveToTrustedItem(item.Path);

        UpdateList();
    }

    private void AddListItem(string path)
    {
        // Paths that are equal under PathStringComparison get one row, taken from the first one
        // seen. With the default, "C:\A" followed by "c:\a" gives a single row.
        if (BlockedList.Any(i => IsPathEquals(i.Path, path)))
            return;

        BlockedList.Add(GetNewItem(path));
    }

    private BlockedListItemViewModel GetNewItem(string path) =>
        new(path, CopyAction, UnblockAction, MoveToTrustedAction);

    private bool IsPathEquals(string path1, string path2) =>
        path1.Equals(path2, PathStringComparison);
}
