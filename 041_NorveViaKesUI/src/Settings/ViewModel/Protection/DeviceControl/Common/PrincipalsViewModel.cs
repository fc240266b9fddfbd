/*
 * Edits a list of principals as checkable rows, each row wrapping a copy made by DeepCopy rather
 * than the passed-in object. Add and Edit both raise SelectUserRequestInteraction with a new
 * DirectoryObject and act on the objects picked in its callback. Edit replaces the single checked
 * row, and Delete removes every checked row. Each change in checked state re-evaluates both
 * commands. Each collection change raises ConcatenetedPrincipals, the semicolon-joined list of
 * principal names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.DirectoryObjectPicker;
using NorveVia.Kis.UI.DirectoryObjectPicker.Interactivity;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.UI.Common.Eka;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.Common;

public sealed class PrincipalsViewModel : BaseViewModel
{
	private readonly CheckableItemsCollection<PrincipalViewModel> _collection;

	private readonly DelegateCommand _deleteCommand;

	private readonly DelegateCommand _editCommand;

	public ConfirmationRequest<DirectoryObject> SelectUserRequestInteraction { get; } = new ConfirmationRequest<DirectoryObject>();


	public ICommand AddCommand { get; }

	public ICommand EditCommand => _editCommand;

	public ICommand DeleteCommand => _deleteCommand;

	public ICollection<PrincipalViewModel> Principals => _collection;

	public PrincipalsViewModel(IEnumerable<Principal> principals)
	{
		// A null sequence becomes empty, so the view model starts with no rows instead of failing.
		principals ??= [];
		_collection = new CheckableItemsCollection<PrincipalViewModel>(principals.Select((Principal p) => new PrincipalViewModel(p.DeepCopy())));
		_collection.CollectionChanged += delegate
		{
			RaisePropertyChanged("ConcatenetedPrincipals");
		};
		_collection.CheckedStateChanged += delegate
		{
			_deleteCommand.RaiseCanExecuteChanged();
			_editCommand.RaiseCanExecuteChanged();
		};
		AddCommand = new DelegateCommand(delegate
		{
			AddUsers(delegate(DirectoryObject objects)
			{
				AddPrincipals(objects.SelectedObjects);
			});
		});
		_editCommand = new DelegateCommand(delegate
		{
			// Edit can run only when exactly one row is checked, so this selects that row.
			PrincipalViewModel editPrincipal = Principals.GuardedSingle((PrincipalViewModel item) => item.IsChecked, "There are more than one items selected");
			AddUsers(delegate(DirectoryObject objects)
			{
				// The old row is removed only inside the callback, so it stays in the list until
				// the picker returns objects.
				Principals.Remove(editPrincipal);
				AddPrincipals(objects.SelectedObjects);
			});
		}, () => Principals.Count((PrincipalViewModel item) => item.IsChecked) == 1);
		_deleteCommand = new DelegateCommand(delegate
		{
			Principals.RemoveAll((PrincipalViewModel item) => item.IsChecked);
		}, () => Principals.Any((PrincipalViewModel i) => i.IsChecked));
	}

	private void AddUsers(Action<DirectoryObject> callback)
	{
		SelectUserRequestInteraction.Raise(new DirectoryObject(), callback);
	}

	private void AddPrincipals(IEnumerable<IDirectoryObject> objects)
	{
		// The set holds names of rows that have a Sid and no Login, compared without case, and
		// picked objects whose Sid is in it are skipped. For example, a row named "ab" blocks an
		// object with Sid "AB". The set is built once, so two picked objects with the same Sid are
		// both added.
		HashSet<string> existing = Principals.Where((PrincipalViewModel p) => p.Sid.Any() && string.IsNullOrEmpty(p.Login)).Select((PrincipalViewModel p) => p.PrincipalName).ToHashSet(StringComparer.OrdinalIgnoreCase);
		Principals.AddRange(from o in objects
			where !existing.Contains(o.Sid)
			select new PrincipalViewModel(o));
	}

	/// <summary>
	/// Names follow the collection order, and an empty list gives an empty string.
	/// </summary>
	public string ConcatenetedPrincipals => string.Join(";", Principals.Select((PrincipalViewModel p) => p.PrincipalName));
}
