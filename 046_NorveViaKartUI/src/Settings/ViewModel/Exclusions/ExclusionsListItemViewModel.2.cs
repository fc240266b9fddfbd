/*
 * Row model for one trusted entry. Its two commands call back into the owning list with the row's
 * path.
 */
using System;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kart.UI.Settings.ViewModel.Exclusions;

public sealed class ExclusionsListItemViewModel
{
	public ExclusionsListItemViewModel(
		string path,
		Action<string> copyAction,
		Action<string> removeAction)
	{
		// The checked path is stored, and both commands later pass it back unchanged.
		this.Path = Guard.EnsureArgumentIsNotNullOrWhiteSpace(path, nameof(path));
		
		Guard.ArgumentIsNotNull(copyAction, nameof(copyAction));
		Guard.ArgumentIsNotNull(removeAction, nameof(removeAction));

		// Path is get-only, so each command always reports the path this row was built with.
		this.CopyCommand = new DelegateCommand(() => copyAction(this.Path));
		this.RemoveCommand = new DelegateCommand(() => removeAction(this.Path));
	}

	public string Path { get; }
	public DelegateCommand CopyCommand { get; }
	public DelegateCommand RemoveCommand { get; }
}
