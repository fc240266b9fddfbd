/*
 * Keeps a list of trusted entries on screen in step with a store that subclasses supply.
 * UpdateList rebuilds TrustedList from GetTrustedPaths, dropping repeats under
 * PathStringComparison. AddCommand hands off to the subclass, which gathers a path and passes it
 * to AddItem. AddItem stores the path and then rebuilds. A row's remove command checks that the
 * path is still listed, removes it through the subclass and rebuilds.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Helpers;

namespace NorveVia.Kart.UI.Settings.ViewModel.Exclusions;

public abstract class BaseTrustedListViewModel : BaseViewModel
{
	protected BaseTrustedListViewModel()
	{
		// The command is built here because it binds to AddCommandAction, an abstract method that
		// the subclass resolves.
		this.AddCommand = new DelegateCommand(this.AddCommandAction);
	}

	public ObservableCollection<ExclusionsListItemViewModel> TrustedList { get; } = new();

	public DelegateCommand AddCommand { get; }

	public bool IsEmpty => this.TrustedList.Count == 0;

	protected virtual StringComparison PathStringComparison { get; } = StringComparison.OrdinalIgnoreCase;

	protected abstract void AddCommandAction();

	public void UpdateList()
	{
		IList<string> paths = this.GetTrustedPaths();
		// Paths are fetched before clearing, so if the fetch throws, the old rows stay.
		this.TrustedList.Clear();

		foreach (string path in paths)
		{
			this.AddListItem(path);
		}

		// IsEmpty is derived from Count, so it must be raised by hand after each rebuild.
		this.RaisePropertyChanged(nameof(this.IsEmpty));
	}

	protected abstract IList<string> GetTrustedPaths();
	protected abstract void RemoveItem(string trustedItemPath);
	protected abstract void AddItemImpl(string trustedItemPath);

	/// <summary>
	/// Protected so that subclasses can hand it as a callback to their add requests. Each add ends
	/// with a full rebuild.
	/// </summary>
	protected void AddItem(string trustedItemPath)
	{
		this.AddItemImpl(trustedItemPath);
		this.UpdateList();
	}

	private void CopyAction(string path)
	{
		Clipboard.SetText(path);
	}
	
	private void RemoveAction(string path)
	{
		this.Tracer.TraceMethodStart();
		
		ExclusionsListItemViewModel? model =
			this.TrustedList.FirstOrDefault(i => this.IsPathEquals(i.Path, path));

		if (model == null)
		{
			this.Tracer.TraceMethodWarning($"Cant rewove item with path doesnt exist: '{path}'");
			return;
		}

		// The row always passes its own Path, so this string is the stored spelling.
		this.RemoveItem(path);
		this.UpdateList();
	}

	private void AddListItem(string trustedItemPath)
	{
		// Only the first of several equal paths gets a row.
		if (this.TrustedList.Any(i => IsPathEquals(i.Path, trustedItemPath)))
			return;

		this.TrustedList.Add(this.GetNewItem(trustedItemPath));
	}

	private ExclusionsListItemViewModel GetNewItem(string path)
		=> new(path, CopyAction, RemoveAction);

	private bool IsPathEquals(string path1, string path2)
		=> path1.Equals(path2, this.PathStringComparison);
}
