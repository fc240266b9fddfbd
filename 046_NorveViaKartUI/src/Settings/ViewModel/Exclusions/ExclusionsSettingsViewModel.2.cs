/*
 * Groups the trusted-applications and trusted-machines lists for one settings page, and reloads
 * both from their stores each time the page is activated.
 */
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kart.UI.Settings.ViewModel.Exclusions;

public sealed class ExclusionsSettingsViewModel : BaseViewModel, IActivationAware
{
	public ExclusionsSettingsViewModel(
		TrustedAppsViewModel trustedAppsViewModel,
		TrustedMachinesViewModel trustedMachinesViewModel)
	{
		this.TrustedAppsViewModel = Guard.EnsureArgumentIsNotNull(trustedAppsViewModel, nameof(trustedAppsViewModel));
		this.TrustedMachinesViewModel = Guard.EnsureArgumentIsNotNull(trustedMachinesViewModel, nameof(trustedMachinesViewModel));
	}

	public TrustedAppsViewModel TrustedAppsViewModel { get; }

	public TrustedMachinesViewModel TrustedMachinesViewModel { get; }

	public void Activate()
	{
		// Reloading on every activation shows changes made in the stores since the last visit.
		this.TrustedAppsViewModel.UpdateList();
		this.TrustedMachinesViewModel.UpdateList();
	}

	/// <summary>
	/// Nothing needs releasing here. The lists keep their rows until the next Activate.
	/// </summary>
	public void Deactivate()
	{
	}
}
