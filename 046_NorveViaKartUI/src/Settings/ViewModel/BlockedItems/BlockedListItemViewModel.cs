using System;
using System.Windows.Input;

using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kart.UI.Settings.ViewModel.BlockedItems;

/// <summary>
/// One row of a blocked-path list: the path and the copy, unblock and move-to-trusted commands,
/// each of which hands the path to the action the owning list gave.
/// </summary>
public sealed class BlockedListItemViewModel : BaseViewModel
{
    public BlockedListItemViewModel(
        string path,
        Action<string> copyAction,
        Action<string> unblockAction,
        Action<string> moveToTrustedAction)
    {
        Path = Guard.EnsureArgumentIsNotNull(path);
        Guard.ArgumentIsNotNull(copyAction);
        Guard.ArgumentIsNotNull(unblockAction);
        Guard.ArgumentIsNotNull(moveToTrustedAction);

        CopyCommand = new DelegateCommand(() => copyAction(Path));
        UnblockCommand = new DelegateCommand(() => unblockAction(Path));
        MoveToTrustedCommand = new DelegateCommand(() => moveToTrustedAction(Path));
    }

    public string Path { get; }

    public ICommand CopyCommand { get; }

    public ICommand UnblockCommand { get; }

    public ICommand MoveToTrustedCommand { get; }
}
