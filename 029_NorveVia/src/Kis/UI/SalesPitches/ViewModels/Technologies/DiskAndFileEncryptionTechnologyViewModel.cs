/*
 * Encryption card whose only behavior is a command that opens the create-vault wizard through the
 * navigator. Whether the command is blocked comes from the base class.
 */
using System.Windows.Input;

using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.SalesPitches.Models;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading;
using NorveVia.Kis.UI.Services;

namespace NorveVia.Kis.UI.SalesPitches.ViewModels.Technologies;

/// <summary>
/// Card bound to the Encryption feature; its command opens the vault creation wizard unless the
/// feature is blocked.
/// </summary>
public sealed class DiskAndFileEncryptionTechnologyViewModel : FeatureBoundTechnologyViewModel
{
    public ICommand NavigateToVaultWizard { get; init; }

    public DiskAndFileEncryptionTechnologyViewModel(IProductFeaturesProvider productFeaturesProvider,
                                                    ViewNavigator viewNavigator)
        : base(productFeaturesProvider, FeatureId.Encryption, TechnologyType.DiskAndFileEncryption)
    {
        // Only checked here; the command lambda captures the navigator.
        viewNavigator.ArgumentIsNotNull();

        // CanExecute reads IsBlocked, which the base class keeps updated only between Activate and
        // Deactivate.
        NavigateToVaultWizard = new ObservableCommand(() => viewNavigator.ShowCreateVaultWizard(), () => !IsBlocked);
    }
}
