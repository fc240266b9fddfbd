/*
 * One row of a trusted list, holding a non-blank path and two commands that pass that path to the
 * copy and remove handlers its owner supplied.
 */
using System;

using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kart.UI.Settings.ViewModel.Exclusions;

public sealed class ExclusionsListItemViewModel
{
    public string Path { get; }

    public DelegateCommand CopyCommand { get; }

    public DelegateCommand RemoveCommand { get; }

    public ExclusionsListItemViewModel(string path, Action<string> copyAction, Action<string> removeAction)
    {
        Path = path.EnsureArgumentIsNotNullOrWhiteSpace();
        copyAction.ArgumentIsNotNull();
        removeAction.ArgumentIsNotNull();

        // Both commands read Path, which is fixed at construction.
        CopyCommand = new DelegateCommand(() => copyAction(Path));
        RemoveCommand = new DelegateCommand(() => removeAction(Path));
    }
}
