/*
 * Backs a settings page that keeps a list of SVM addresses and picks how they are discovered.
 * Addresses is a checkable mirror of Settings.SvmAddresses that is rebuilt after every settings
 * change. Adding and deleting go through ChangeModel, and the add dialog is raised through
 * AddSvmAddressesRequest with OnAddNewAddresses as its result callback. Switching to
 * SvmListAndIntegrationService while the integration-service settings are still default first runs
 * ViisSettingsConfigurationLogic, which opens its address dialog through the two configurator
 * callbacks on this class. The discovery mode is written only when that logic invokes the
 * continuation.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Kes.UI.Services;
using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.Ksvla.Dialogs;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.Ksvla.ViisConfiguration;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.UI.Extensions;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.Platform.UI.Settings.ViewModel.ItemsList;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings;
using KSVLA = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KSVLA;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.Ksvla;

public sealed class KsvlaSvmComponentViewModel : KsvlaSettingsPageWithViisConfigurationBaseViewModel, IKsvlaViisSettingsConfiguratorOnNotifications
{
    private ObservableCollection<object> _selectedAddresses;

    private readonly ValidatorsFactory _validatorsFactory;

    public KsvlaSvmComponentViewModel(Func<IKsvlaViisSettingsConfiguratorOnNotifications, KsvlaViisSettingsConfigurationOnNotificationsLogic> viisSettingsConfigurationLogicFactory,
                                      IKesSettingsManager settingsManager,
                                      IKsvlaService ksvlaService,
                                      ValidatorsFactory validatorsFactory)
        : base(settingsManager, ksvlaService)
    {
        ShowViisSettingsRequest = new();
        AddSvmAddressesRequest = new();

        Addresses = new();
        _selectedAddresses = new ObservableCollection<object>();
        // The logic receives this instance so it can call back into OnConfigureViisAddressAndPort
        // and OnUnableToConnectToViisWithError.
        ViisSettingsConfigurationLogic = viisSettingsConfigurationLogicFactory.EnsureArgumentIsNotNull().Invoke(this);
        _validatorsFactory = validatorsFactory.EnsureArgumentIsNotNull();
        // Adding is disabled while the address setting is marked mandatory, so that list cannot be
        // edited from this page.
        AddSvmAddresses = new DelegateCommand(OnAddSvmAddresses, () => !Settings.SvmAddresses.Mandatory);
        DeleteSelectedAddresses = new DelegateCommand(OnDeleteSelectedAddresses, CanDeleteSelectedAddresses);

        BindLockedCheck(propertyName: nameof(DiscoveryMode), propertyExpr: c => c.SvmDiscoveryMethod);
        // Fills Addresses from the current settings so the list is populated before the first
        // settings change arrives.
        UpdateAddressesList();
    }

    public ConfirmationRequest<ViisAddressSettingsInteractionObject> ShowViisSettingsRequest { get; }

    public ConfirmationRequest<SvmAddressesInteractionObject> AddSvmAddressesRequest { get; }

    public KsvlaViisSettingsConfigurationOnNotificationsLogic ViisSettingsConfigurationLogic { get; }

    public KSVLA.DiscoveryMethod DiscoveryMode
    {
        get => Model.SvmDiscoveryMethod.Value;
        set
        {
            // Only a switch into SvmListAndIntegrationService from another mode is intercepted.
            // Re-selecting that mode, or choosing any other mode, writes the value directly.
            if (DiscoveryMode != KSVLA.DiscoveryMethod.SvmListAndIntegrationService
                && value == KSVLA.DiscoveryMethod.SvmListAndIntegrationService)
            {
                // The password is logged only as whether it has any characters.
                Tracer.TraceInformation($"Switching to the integration service. ViisAddress : {Settings.ViisAddress.Value}. ViisPort : {Settings.ViisPort.Value}. "
                                        + $"Login: {Settings.ViisLogin.Value}. Pass is set: {Settings.ViisPassword.Value.Any()}");
                if (ViisSettingsConfigurationLogic.AreViisSettingsInDefaultState)
                {
                    // The setter returns without touching the model. SetNewValue is handed to
                    // StartConfiguration, so the mode changes only if the configuration logic
                    // later invokes that callback.
                    ViisSettingsConfigurationLogic.StartConfiguration(() => SetNewValue(value));
                    return;
                }
            }
            SetNewValue(value);
        }
    }

    public ObservableCollection<object> SelectedAddresses
    {
        get => _selectedAddresses;
        // Replacing the collection re-evaluates the delete command, although deletion itself
        // depends on check marks rather than on this selection.
        set => SetProperty(ref _selectedAddresses, value, DeleteSelectedAddresses.RaiseCanExecuteChanged);
    }

    public ItemsCollection<CheckableStringListItem> Addresses { get; }

    public bool IsSvmAddressListEmpty => Addresses.IsEmpty;

    public DelegateCommand DeleteSelectedAddresses { get; }

    public DelegateCommand AddSvmAddresses { get; }

    public bool IsAllItemsChecked
    {
        // An empty list reports false. All on its own would return true for zero items, which
        // would show a checked header over nothing.
        get => Addresses.Any() && Addresses.All(addr => addr.IsChecked);
        set
        {
            // Per-item change notifications are suppressed during the bulk update, so a single
            // change for this property is raised afterwards.
            Addresses.ActionWithSuppressItemPropertyChangedEvent(item => item.IsChecked = value);
            RaisePropertyChanged(nameof(IsAllItemsChecked));
            DeleteSelectedAddresses?.RaiseCanExecuteChanged();
        }
    }

    public void OnConfigureViisAddressAndPort(Action<Action<bool>> onValidateAndCallbackResult, Action onCancel)
    {
        ViisAddressSettingsInteractionObject viisAddressSettings = ViisAddressSettingsInteractionObject.CreateDefault(ViisSettingsConfigurationLogic, onValidateAndCallbackResult);
        // Passes no confirm action, so only onCancel is wired here. The result path goes through
        // onValidateAndCallbackResult inside the interaction object.
        ShowViisSettingsRequest.Raise(viisAddressSettings,
                                      null,
                                      onCancel);
    }

    public void OnUnableToConnectToViisWithError(ResultCode errorCode, Action<Action<bool>> onValidateAndCallbackResult, Action onCancel)
    {
        // Same dialog as the default one, but it also carries the connection error code to show.
        ViisAddressSettingsInteractionObject viisAddressSettings =
            ViisAddressSettingsInteractionObject.CreateErrorWithCode(ViisSettingsConfigurationLogic, onValidateAndCallbackResult, errorCode);
        ShowViisSettingsRequest.Raise(viisAddressSettings,
                                      null,
                                      onCancel);
    }

    public override bool CanCommit()
    {
        // In SvmListOnly mode an empty address list blocks commit. For example, SvmListOnly with
        // zero addresses gives false, while the other modes ignore the list.
        return base.CanCommit()
               && (DiscoveryMode != KSVLA.DiscoveryMethod.SvmListOnly || !IsSvmAddressListEmpty);
    }

    protected override void OnSettingsChangedCore()
    {
        base.OnSettingsChangedCore();
        // The Mandatory flag may have changed with the new settings, so both commands re-query
        // their state.
        AddSvmAddresses.RaiseCanExecuteChanged();
        DeleteSelectedAddresses.RaiseCanExecuteChanged();
        // Rebuilding the list drops all current check marks.
        UpdateAddressesList();
    }

    private void SetNewValue(KSVLA.DiscoveryMethod newValue)
    {
        // Writes through the settings monitor rather than ChangeModel, then refreshes Commit and
        // Cancel availability.
        SettingsMonitor.Apply(settings =>
                              {
                                  settings.SvmDiscoveryMethod.Value = newValue;
                                  return settings;
                              });
        RaiseCanExecuteCommitOrCancelChanged();
    }

    private void OnAddSvmAddresses() => AddSvmAddressesRequest.Raise(new SvmAddressesInteractionObject(_validatorsFactory, OnAddNewAddresses));

    /// <summary>
    /// Enabled by check marks on items, and deletion itself acts on the same checked items.
    /// </summary>
    private bool CanDeleteSelectedAddresses() => Addresses.Any(addr => addr.IsChecked)
                                                 && !Settings.SvmAddresses.Mandatory;

    private void OnDeleteSelectedAddresses()
    {
        // The checked values are copied into a list first, so the removal works from a fixed
        // snapshot rather than from Addresses, which the resulting settings change rebuilds.
        var selectedAddresses = Addresses.Where(item => item.IsChecked)
                                                 .Select(item => item.Value)
                                                 .ToList();
        Tracer.TraceDebug($"Deleting selected addresses: [{selectedAddresses.Dump()}]");
        ChangeModel(settings => selectedAddresses.ForEach(addr => settings.SvmAddresses.Value.Remove(addr)));
    }

    private void UpdateAddressesList()
    {
        Addresses.Clear();
        var tmpAddresses = Settings.SvmAddresses.Value;
        // Every rebuilt item starts unchecked.
        Addresses.AddRange(tmpAddresses.Select(addr => new CheckableStringListItem { Value = addr, IsChecked = false }));
        Tracer.TraceDebug($"SVM addresses updated:[{tmpAddresses.Dump()}]");
        RaisePropertyChanged(nameof(Addresses));
        RaisePropertyChanged(nameof(IsSvmAddressListEmpty));
        // CanCommit depends on whether the list is empty, so Commit and Cancel availability is
        // refreshed here.
        RaiseCanExecuteCommitOrCancelChanged();
    }

    private void OnAddNewAddresses(List<string> resultAddresses)
    {
        // An empty dialog result makes no model change at all.
        if (resultAddresses.Count == 0) return; // we got an empty list
        Tracer.TraceDebug($"Adding new addresses: [{resultAddresses.Dump()}]");
        // Except is set-based, so it drops addresses that already exist and also repeats within
        // the result. With existing [a,b] and a result of [b,c,c], only c is appended.
        ChangeModel(settings => Settings.SvmAddresses.Value.AddRange(resultAddresses.Except(Settings.SvmAddresses.Value)));
    }
}
