/*
 * View model for a list of vaults, reloaded from the provider each time the view is navigated to.
 * The add command raises a file-browse request, and the chosen path, if not already listed,
 * becomes a new VaultInfo. That VaultInfo is added both to the displayed list and to the provider.
 * The back command switches to the main view.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NorveVia.Pure.RestoreTool.Common.Log;
using NorveVia.Pure.RestoreTool.Encryption.Services;
using NorveVia.Pure.RestoreTool.Navigation;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Interactivity;
using Prism.Regions;
using NorveVia.UI.Framework.Extensions.Collections;

namespace NorveVia.Pure.RestoreTool.ViewModel.VaultList;

/// <summary>
/// View Model of Vault List view
/// </summary>
public sealed class VaultListViewModel : BaseViewModel, INavigationAware
{
    private readonly IRestoreToolViewLauncher _restorToolViewLauncher;
    private readonly IVaultInfoListProvider _vaultInfoListProvider;

    public BrowseFileOrFolderRequest FileRequestInteraction { get; } = new ();
    public ObservableCollection<VaultInfo> VaultList { get; } = new ();

    /// <summary>
    /// Initializes a new instance of the <see cref="VaultListViewModel"/> class.
    /// </summary>
    /// <param name="restoreToolViewLauncher">Tool for switching views.</param>
    public VaultListViewModel(IRestoreToolViewLauncher restoreToolViewLauncher, IVaultInfoListProvider vaultInfoListProvider)
        : base(TraceComponents.Encryption)
    {
        _restorToolViewLauncher = Guard.EnsureArgumentIsNotNull(restoreToolViewLauncher);
        _vaultInfoListProvider = Guard.EnsureArgumentIsNotNull(vaultInfoListProvider);
        // AddExistingVaultToList is handed to the browse interaction as the callback that receives
        // the chosen path.
        AddExistingVaultCommand = new DelegateCommand(() => FileRequestInteraction.Raise(AddExistingVaultToList));
        GoBackCommand = new DelegateCommand(() => _restorToolViewLauncher.ShowMainView());
    }

    public ICommand AddExistingVaultCommand { get; }
    public ICommand GoBackCommand { get; }

    /// <inheritdoc />
    public void OnNavigatedTo(NavigationContext navigationContext)
    {
        // Clearing first stops entries from doubling on repeated navigation, since
        // IsNavigationTarget always returns true and this instance is reused.
        VaultList.Clear();
        VaultList.AddRange(_vaultInfoListProvider.GetAll());
    }

    /// <inheritdoc />
    public bool IsNavigationTarget(NavigationContext navigationContext)
    {
        return true;
    }

    /// <inheritdoc />
    public void OnNavigatedFrom(NavigationContext navigationContext)
    {
        // do nothing
    }

    private void AddExistingVaultToList(string vaultPath)
    {
        // Paths are compared with ordinal, case-sensitive string equality, and an exact match
        // leaves the list and the provider unchanged.
        if (VaultList.Any(i => i.VaultPath.Equals(vaultPath)))
            return;

        // Each vault added this way starts in the Locked state.
        var vaultInfo = new VaultInfo(vaultPath, VaultState.Locked, _restorToolViewLauncher);
        VaultList.Add(vaultInfo);
        _vaultInfoListProvider.Add(vaultInfo);
    }
}
