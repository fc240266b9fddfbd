/*
 * Holds the trusted-applications and trusted-machines lists for one settings page and reloads both
 * from stored settings on every activation. Deactivation does nothing, so the rows stay as they
 * are until the next activation.
 */
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kart.UI.Settings.ViewModel.Exclusions;

public sealed class ExclusionsSettingsViewModel : BaseViewModel, IActivationAware
{
    public TrustedAppsViewModel TrustedAppsViewModel { get; }

    public TrustedMachinesViewModel TrustedMachinesViewModel { get; }

    public ExclusionsSettingsViewModel(TrustedAppsViewModel trustedAppsViewModel, 
        TrustedMachinesViewModel trustedMachinesViewModel)
    {
        TrustedAppsViewModel = trustedAppsViewModel.EnsureArgumentIsNotNull();
        TrustedMachinesViewModel = trustedMachinesViewModel.EnsureArgumentIsNotNull();
    }

    public void Activate()
    {
        TrustedAppsViewModel.UpdateList();
        TrustedMachinesViewModel.UpdateList();
    }

    public void Deactivate()
    {
    }
}
