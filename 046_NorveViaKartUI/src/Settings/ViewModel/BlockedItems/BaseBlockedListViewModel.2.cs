/*
 * Keeps a list of blocked paths on screen in step with a source that subclasses supply, and sends
 * each row's copy, unblock and move-to-trusted commands back to that source. UpdateList fetches
 * the paths and rebuilds BlockedList from them, keeping one row per path under
 * PathStringComparison. Each row calls back into this instance. Unblock and move both look the
 * path up in the current list, act through the abstract hooks and then rebuild. Move-to-trusted
 * first goes through a confirmation on MoveToTrustedRequest, and it unblocks only once the trusted
 * entry has been applied.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Helpers;

namespace NorveVia.Kart.UI.Settings.ViewModel.BlockedItems;

public abstract class BaseBlockedListViewModel : BaseViewModel
{
	public ObservableCollection<BlockedListItemViewModel> BlockedList { get; } = new();

	public InteractionRequest<ConfirmationObject> MoveToTrustedRequest { get; } = new();

	/// <summary>
	/// Derived from Count with no notification of its own, so the view sees a new value only when
	/// UpdateList raises it.
	/// </summary>
	public bool IsEmpty => this.BlockedList.Count == 0;

	/// <summary>
	/// The default ignores case, so "C:\A.exe" and "c:\a.exe" count as one path unless a subclass
	/// overrides this.
	/// </summary>
	protected virtual StringComparison PathStringComparison { get; } = StringComparison.OrdinalIgnoreCase;

	public void UpdateList()
	{
		IList<string> paths = this.GetBlockedPaths();
		// Paths are fetched before the list is cleared, so if GetBlockedPaths throws, the old rows
		// stay.
		this.BlockedList.Clear();

		foreach (string path in paths)
		{
			this.AddListItem(path);
		}

		this.RaisePropertyChanged(nameof(this.IsEmpty));
	}

	protected abstract IList<string> GetBlockedPaths();
	protected abstract bool TryUnblockItem(string blockedItemPath);
	protected abstract bool MoveToTrustedItemImpl(string blockedItemPath);
	protected abstract bool TryUnblockItemWithSecureDesktop(string blockedItemPath);
	
	private void CopyAction(string path)
	{
		this.Tracer.TraceMethodStart();
		Clipboard.SetText(path);
	}

	private void UnblockItemWithSecureDesktop(string blockedItemPath)
	{
		// The hook's bool is dropped here, and the caller rebuilds the list whatever the outcome.
		this.TryUnblockItemWithSecureDesktop(blockedItemPath);
	}
	
	private void MoveToTrustedItem(string blockedItemPath)
	{
		// The item is unblocked only when the trusted entry was applied, so a failed apply leaves
		// it blocked.
		if(this.MoveToTrustedItemImpl(blockedItemPath))
		{
			this.TryUnblockItem(blockedItemPath);
		}
	}
	
	private void UnblockAction(string path)
	{
		this.Tracer.TraceMethodStart();
		// The path is checked against the current rows, so a path with no matching row is logged
		// and skipped. model.Path, the stored spelling, is what gets passed on.
		BlockedListItemViewModel? model =
			this.BlockedList.FirstOrDefault(i => this.IsPathEquals(i.Path, path));

		if (model == null)
		{
			this.Tracer.TraceMethodWarning($"Cant unblock item with path doesnt exist: '{path}'");
			return;
		}

		this.UnblockItemWithSecureDesktop(model.Path);
		this.UpdateList();
	}

	private void MoveToTrustedAction(string path)
	{
		this.Tracer.TraceMethodStart();

		// A click while a confirmation is already open is ignored, so at most one request is
		// pending.
		if (this.MoveToTrustedRequest.IsRaised)
		{
			return;
		}

		// MoveToTrusted runs only if the confirmation object invokes this callback.
		this.MoveToTrustedRequest.Raise(new ConfirmationObject(() => this.MoveToTrusted(path)));
	}

	private void MoveToTrusted(string path)
	{
		this.Tracer.TraceMethodStart();
		
		BlockedListItemViewModel? model =
			this.BlockedList.FirstOrDefault(i => this.IsPathEquals(i.Path, path));

		if (model == null)
		{
			this.Tracer.TraceMethodWarning($"Cant move to trusted, item with path doesnt exist: '{path}'");
			return;
		}

		this.MoveToTrustedItem(model.Path);
		this.UpdateList();
	}

	private void AddListItem(string path)
	{
		// Duplicates are skipped and the first spelling seen is kept: with the default comparison,
		// "C:\A.exe" followed by "c:\a.exe" yields one row, "C:\A.exe".
		if (this.BlockedList.Any(i => IsPathEquals(i.Path, path)))
			return;

		this.BlockedList.Add(this.GetNewItem(path));
	}

	/// <summary>
	/// The row holds delegates to this instance's handlers, so its commands always act on this view
	/// model.
	/// </summary>
	private BlockedListItemViewModel GetNewItem(string path)
		=> new(
			path,
			this.CopyAction,
			this.UnblockAction,
			this.MoveToTrustedAction);

	private bool IsPathEquals(string path1, string path2)
		=> path1.Equals(path2, this.PathStringComparison);
}
