/*
 * Shows a panel for a reserved license and offers a command that opens the activation wizard for
 * it. While active, it subscribes to the detailed license state provider and mirrors the reserved
 * state into ReservedLicenseState through the UI dispatcher. The property setter then announces
 * the derived visibility and name and re-queries the command. Activate must be called before the
 * state is populated, and Deactivate detaches the handler.
 */
using System.Windows.Input;
using JetBrains.Annotations;
using NorveVia.Kis.BL.Contracts.Account;
using NorveVia.Kis.BL.Contracts.Account.Models;
using NorveVia.Kis.BL.Contracts.Account.Models.ActivationScenarios;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Common.Services.Purchase.Scenarios;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.Common;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Licensing.ViewModel.Notifications;

public sealed class ReservedLicenseStatusViewModel: BaseViewModel, IActivationAware
{
    private DetailedReservedLicenseState _detailedReservedLicenseState;
    private readonly DelegateCommand _activateReservedLicenseCommand;
    private readonly IDetailedLicenseStateProvider _detailedLicenseStateProvider;

    private readonly ILicenseNameProvider _licenseNameProvider;

    /// <summary>
    /// viewNavigator is only checked and captured by the command's lambda; it is not kept as a
    /// field.
    /// </summary>
    public ReservedLicenseStatusViewModel([NotNull] IDetailedLicenseStateProvider detailedLicenseStatesProvider,
        [NotNull] ILicenseNameProvider licenseNameProvider, [NotNull] IViewNavigator viewNavigator)
    {
        Guard.EnsureIsNotNull(viewNavigator);
        _detailedLicenseStateProvider = Guard.EnsureArgumentIsNotNull(detailedLicenseStatesProvider);
        _licenseNameProvider = Guard.EnsureArgumentIsNotNull(licenseNameProvider);
        // The command is enabled only while the panel is visible, which means a Valid or
        // ValidNeedsNotify reserved license. It always passes the empty purchase scenario.
        _activateReservedLicenseCommand = new DelegateCommand(()
                                                                  => viewNavigator.ShowActivationScenarioWizard(ActivationScenarioType.PrimaryLicenseByReservedForm,
                                                                         EmptyPurchaseScenario.Instance),
            () => IsPanelVisible);
    }

    /// <summary>
    /// Свойство - видимость панели лицензии
    /// </summary>
    public bool IsPanelVisible =>
        ReservedLicenseState is not null && ReservedLicenseState.LicenseStatus.In(
            DetailedReservedLicenseStatus.Valid,
            DetailedReservedLicenseStatus.ValidNeedsNotify);

    public DetailedReservedLicenseState ReservedLicenseState
    {
        get => _detailedReservedLicenseState;
        // IsPanelVisible and ReservedLicenseName are computed, not stored, so they are announced
        // here. The command is also re-queried so the bound button's enabled state follows the new
        // value.
        private set => SetProperty(ref _detailedReservedLicenseState, value, () =>
        {
            RaisePropertyChanged(nameof(IsPanelVisible), nameof(ReservedLicenseName));
            _activateReservedLicenseCommand.RaiseCanExecuteChanged();
        });
    }

    public ICommand ActivateReservedLicense => _activateReservedLicenseCommand;

    /// <summary>
    /// An Unknown tier yields an empty name without a lookup; any other tier id is cast to uint for
    /// the name provider.
    /// </summary>
    public string ReservedLicenseName =>
        ReservedLicenseState is null
            ? string.Empty
            : ReservedLicenseState.ProductTierId switch
            {
                KnownTiers.Unknown => string.Empty,
                _ => _licenseNameProvider.GetLicenseName((uint)ReservedLicenseState.ProductTierId)
            };

    /// <summary>
    /// This subscribes before reading the current state, so a change raised in between is not lost.
    /// Each call attaches the handler once more, so calls should pair with Deactivate.
    /// </summary>
    public void Activate()
    {
        _detailedLicenseStateProvider.Changed += OnDetailedLicenseStateChanged;
        ReservedLicenseState = _detailedLicenseStateProvider.LicenseStates.ReservedLicenseState;
    }

    public void Deactivate()
    {
        _detailedLicenseStateProvider.Changed -= OnDetailedLicenseStateChanged;
    }

    private void OnDetailedLicenseStateChanged(object sender, DataEventArgs<LicenseStates> eventArgs)
    {
        // The assignment is posted through InUiAsync so that the property change, its
        // notifications and the command refresh run there rather than on the event's thread.
        InUiAsync(() => ReservedLicenseState = eventArgs.Value.ReservedLicenseState);
    }
}
