/*
 * Keeps three bindable lists of license entries (active, expired and reserve) in step with a
 * CheckLicensesInfo snapshot. Activation, license-state changes, support-mode changes and PPU
 * changes all lead to Update, which clears and refills the lists and then raises change
 * notifications for the Show flags and the missing-license warning. In PPU mode one active entry
 * built from the primary key's product name stands in for the normal split. Each entry is made by
 * an injected factory from dependencies gathered from the property and hint providers, and all
 * entries share one DeleteLicenseConfirmationRequest.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using NorveVia.Kes.UI.Licensing.Extensions;
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.Kes.UI.Licensing.ViewModel.Hints;
using NorveVia.Kes.UI.Licensing.ViewModel.Properties;
using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.Platform.NativeInterop.Eka.Product;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kes.UI.Licensing.ViewModel;

public sealed class KesProductActivatedPageViewModel : KesLicenseActionsAwareViewModel
{
    /// <summary>
    /// Providers come in active/reserve pairs. Active entries use the first of each pair and
    /// reserve entries the second, and both are queried by primary flag and slot id.
    /// </summary>
    private readonly KesActiveLicensePropertiesProvider        _activeLicensePropertiesProvider;
    private readonly KesReserveLicensePropertiesProvider       _reserveLicensePropertiesProvider;
    private readonly KesActiveLicenseHintsProvider             _activeLicenseHintsProvider;
    private readonly KesReserveLicenseHintsProvider            _reserveLicenseHintsProvider;
    /// <summary>
    /// Factories build entry view models from a dependencies bundle. The PPU factory replaces the
    /// active one whenever IsPpu is true at creation time.
    /// </summary>
    private readonly Func<KesLicenseInfoViewModelDependencies, KesActiveLicenseInfoViewModel>  _activeLicenseFactory;
    private readonly Func<KesLicenseInfoViewModelDependencies, KesPpuActiveLicenseInfoViewModel> _ppuLicenseFactory;
    private readonly Func<KesLicenseInfoViewModelDependencies, KesReserveLicenseInfoViewModel> _reserveLicenseFactory;

    public ObservableCollection<KesLicenseInfoViewModel> ActiveLicenses { get; } = new();

    public ObservableCollection<KesLicenseInfoViewModel> ExpiredLicenses { get; } = new();

    public ObservableCollection<KesLicenseInfoViewModel> ReserveLicenses { get; } = new();

    /// <summary>
    /// Passed into every entry's dependencies, so delete confirmations from any entry are raised
    /// through this single request.
    /// </summary>
    public ConfirmationRequest DeleteLicenseConfirmationRequest { get; } = new();

    public KesProductActivatedPageViewModel(
        KesLicenseStateProvider licenseStateProvider,
        KesLicenseActionsFactory licenseActionsFactory,
        KesActiveLicensePropertiesProvider activeLicensePropertiesProvider,
        KesReserveLicensePropertiesProvider reserveLicensePropertiesProvider,
        KesActiveLicenseHintsProvider activeLicenseHintsProvider,
        KesReserveLicenseHintsProvider reserveLicenseHintsProvider,
        Func<KesLicenseInfoViewModelDependencies, KesActiveLicenseInfoViewModel> activeLicenseFactory,
        Func<KesLicenseInfoViewModelDependencies, KesPpuActiveLicenseInfoViewModel> ppuLicenseFactory,
        Func<KesLicenseInfoViewModelDependencies, KesReserveLicenseInfoViewModel> reserveLicenseFactory,
        IPersonalCloudStatusProvider personalCloudStatusProvider,
        PersonalCloudStatusEventsSubscription personalCloudStatusEvents,
        IKsvlaAvailabilityService ksvlaAvailabilityService)
        : base(
            licenseStateProvider,
            licenseActionsFactory,
            personalCloudStatusProvider,
            personalCloudStatusEvents,
            ksvlaAvailabilityService)
    {
        _activeLicensePropertiesProvider = Guard.EnsureArgumentIsNotNull(activeLicensePropertiesProvider, optionalArgumentName: nameof(activeLicensePropertiesProvider));
        _reserveLicensePropertiesProvider = Guard.EnsureArgumentIsNotNull(reserveLicensePropertiesProvider, optionalArgumentName: nameof(reserveLicensePropertiesProvider));
        _activeLicenseHintsProvider = Guard.EnsureArgumentIsNotNull(
            activeLicenseHintsProvider,
            optionalArgumentName: nameof(activeLicenseHintsProvider));
        _reserveLicenseHintsProvider = Guard.EnsureArgumentIsNotNull(
            reserveLicenseHintsProvider,
            optionalArgumentName: nameof(reserveLicenseHintsProvider));
        _activeLicenseFactory = Guard.EnsureArgumentIsNotNull(activeLicenseFactory, optionalArgumentName: nameof(activeLicenseFactory));
        _ppuLicenseFactory = Guard.EnsureArgumentIsNotNull(ppuLicenseFactory, optionalArgumentName: nameof(ppuLicenseFactory));
        _reserveLicenseFactory = Guard.EnsureArgumentIsNotNull(reserveLicenseFactory, optionalArgumentName: nameof(reserveLicenseFactory));
    }

    /// <summary>
    /// True only when not in PPU mode, a snapshot exists, and its state carries the
    /// Licensing_NoKESBLicense flag. Update raises its change after each rebuild.
    /// </summary>
    public bool ShouldShowNoKesbActiveLicenseWarning =>
        !IsPpu && CheckLicensesInfo is not null &&
        CheckLicensesInfo.LicenseState.HasFlag(LicensingState.Licensing_NoKESBLicense);

    /// <summary>
    /// These flags are derived from the collection contents and do not notify on their own, so
    /// UpdateCollections raises all three after refilling.
    /// </summary>
    public bool ShowActiveLicenses => ActiveLicenses.Any();

    public bool ShowExpiredLicenses => ExpiredLicenses.Any();

    public bool ShowReserveLicenses => ReserveLicenses.Any();

    public override void Activate()
    {
        base.Activate();
        // Rebuilds from the current CheckLicensesInfo once the base activation has run.
        Update();
    }

    protected override void OnLicenseStateChanged(object sender, NorveVia.UI.Core.Events.DataEventArgs<CheckLicensesResult> e)
    {
        // Takes the snapshot carried by the event rather than the CheckLicensesInfo property. It
        // rebuilds synchronously on the UI thread so the bound collections are changed there, and
        // the base handler runs only after the rebuild.
        var checkLicensesResult = e.Value;
        Executers.InUiSync(() => Update(checkLicensesResult.CurrentCheckLicensesInfo));
        base.OnLicenseStateChanged(sender, e);
    }

    protected override void OnIsSupportModeChanged()
    {
        // Fetches a fresh snapshot from the state provider instead of reusing CheckLicensesInfo.
        // Support mode decides whether reserve entries appear and is captured into every entry's
        // dependencies.
        Executers.InUiSync(() => Update(LicenseStateProvider.GetLicenseState()));
        base.OnIsSupportModeChanged();
    }

    protected override void OnIsPpuChanged()
    {
        // Unlike the other handlers, the base runs first here and the rebuild is not marshalled.
        // IsPpu picks both the PPU branch and the factory used for active entries.
        base.OnIsPpuChanged();
        Update();
    }

    private void Update() =>
        Update(CheckLicensesInfo);

    private void Update(CheckLicensesInfo? checkLicensesInfo)
    {
        UpdateCollections(checkLicensesInfo);
        // Raised after every rebuild because the warning reads IsPpu and CheckLicensesInfo, which
        // can change together with the lists.
        RaisePropertyChanged(nameof(ShouldShowNoKesbActiveLicenseWarning));
    }

    private void UpdateCollections(CheckLicensesInfo? checkLicensesInfo)
    {
        IEnumerable<KesActiveLicenseInfoViewModel> activeLicenses, expiredLicenses;
        IEnumerable<KesReserveLicenseInfoViewModel> reserveLicenses;
        // PPU mode shows exactly one active entry and no expired or reserve entries.
        if (IsPpu)
        {
            // The null-forgiving operator means a null snapshot throws here. Only ProductName is
            // copied from the primary key into a new CheckInfoT.
            var checkInfo = new CheckInfoT { KeyInfo = new KeyInfoT { ProductName = checkLicensesInfo!.PrimaryLicenseInstanceInfo.ActiveLicenseCheckInfo.KeyInfo.ProductName } };
            // The single entry is primary, uses the default slot id, and passes uint.MaxValue as
            // licensing state because no real state is read in this branch.
            activeLicenses = new[] { GetActiveLicenseInfo(Platform.NativeInterop.Eka.ProductPlatform.Licensing.LicenseCell.Active, checkInfo, uint.MaxValue, true) };
            expiredLicenses = Array.Empty<KesActiveLicenseInfoViewModel>();
            reserveLicenses = Array.Empty<KesReserveLicenseInfoViewModel>();
        }
        else
        {
            // Outside PPU mode the snapshot must also be non-null. GetCollections splits it into
            // the three sequences.
            GetCollections(checkLicensesInfo!, out activeLicenses, out expiredLicenses, out reserveLicenses);
        }
        // All three lists are cleared before any is refilled, so entries from the previous
        // snapshot never mix with new ones.
        ActiveLicenses.Clear();
        ExpiredLicenses.Clear();
        ReserveLicenses.Clear();
        ActiveLicenses.AddRange(activeLicenses);
        ExpiredLicenses.AddRange(expiredLicenses);
        ReserveLicenses.AddRange(reserveLicenses);
        RaisePropertyChanged(nameof(ShowActiveLicenses));
        RaisePropertyChanged(nameof(ShowExpiredLicenses));
        RaisePropertyChanged(nameof(ShowReserveLicenses));
    }

    private void GetCollections(
        CheckLicensesInfo checkLicensesInfo,
        out IEnumerable<KesActiveLicenseInfoViewModel> activeLicenses,
        out IEnumerable<KesActiveLicenseInfoViewModel> expiredLicenses,
        out IEnumerable<KesReserveLicenseInfoViewModel> reserveLicenses)
    {
        // The primary instance is handled before the secondaries, so it comes first in whichever
        // list it lands in.
        var activeLicensesList = new List<KesActiveLicenseInfoViewModel>();
        var expiredLicensesList = new List<KesActiveLicenseInfoViewModel>();

        // Instances without a license are skipped. A licensed one goes to the expired list when
        // IsExpired reports so and to the active list otherwise, using the same view model type
        // either way.
        if (checkLicensesInfo.PrimaryLicenseInstanceInfo.ActiveLicenseCheckInfo.HasLicense())
        {
            var info = GetActiveLicenseInfo(
                Platform.NativeInterop.Eka.ProductPlatform.Licensing.LicenseCell.Active,
                checkLicensesInfo.PrimaryLicenseInstanceInfo.ActiveLicenseCheckInfo,
                checkLicensesInfo.PrimaryLicenseInstanceInfo.LicensingState,
                true);
            if (checkLicensesInfo.PrimaryLicenseInstanceInfo.ActiveLicenseCheckInfo.IsExpired())
            {
                expiredLicensesList.Add(info);
            }
            else
            {
                activeLicensesList.Add(info);
            }
        }
        // Secondaries keep their list order and pass isPrimary false with their own SlotId, so
        // properties and hints are looked up per slot. Example: a valid primary, one expired
        // secondary and one unlicensed secondary give one active entry, one expired entry, and
        // nothing for the third.
        for (var i = 0; i < checkLicensesInfo.SecondaryLicenseInstancesInfo.Count; i++)
        {
            if (checkLicensesInfo.SecondaryLicenseInstancesInfo[i].ActiveLicenseCheckInfo.HasLicense())
            {
                var info = GetActiveLicenseInfo(
                    Platform.NativeInterop.Eka.ProductPlatform.Licensing.LicenseCell.Active,
                    checkLicensesInfo.SecondaryLicenseInstancesInfo[i].ActiveLicenseCheckInfo,
                    checkLicensesInfo.SecondaryLicenseInstancesInfo[i].LicensingState,
                    false,
                    checkLicensesInfo.SecondaryLicenseInstancesInfo[i].SlotId);
                if (checkLicensesInfo.SecondaryLicenseInstancesInfo[i].ActiveLicenseCheckInfo.IsExpired())
                {
                    expiredLicensesList.Add(info);
                }
                else
                {
                    activeLicensesList.Add(info);
                }
            }
        }

        var reserveLicensesList = new List<KesReserveLicenseInfoViewModel>();
        // In support mode the reserve list stays empty, so ShowReserveLicenses becomes false.
        if (!IsSupportMode)
        {
            // Reserve licenses follow the same primary-then-secondary order with no expired split;
            // every licensed reserve slot becomes one entry.
            if (checkLicensesInfo.PrimaryLicenseInstanceInfo.ReserveLicenseCheckInfo.HasLicense())
            {
                reserveLicensesList.Add(GetReserveLicenseInfo(
                    Platform.NativeInterop.Eka.ProductPlatform.Licensing.LicenseCell.Reserved,
                    checkLicensesInfo.PrimaryLicenseInstanceInfo.ReserveLicenseCheckInfo,
                    checkLicensesInfo.PrimaryLicenseInstanceInfo.LicensingState,
                    true));
            }
            for (var i = 0; i < checkLicensesInfo.SecondaryLicenseInstancesInfo.Count; i++)
            {
                if (checkLicensesInfo.SecondaryLicenseInstancesInfo[i].ReserveLicenseCheckInfo.HasLicense())
                {
                    reserveLicensesList.Add(GetReserveLicenseInfo(
                        Platform.NativeInterop.Eka.ProductPlatform.Licensing.LicenseCell.Reserved,
                        checkLicensesInfo.SecondaryLicenseInstancesInfo[i].ReserveLicenseCheckInfo,
                        checkLicensesInfo.SecondaryLicenseInstancesInfo[i].LicensingState,
                        false,
                        checkLicensesInfo.SecondaryLicenseInstancesInfo[i].SlotId));
                }
            }
        }
        // The filled lists are handed out as sequences, and UpdateCollections copies them into the
        // observable collections.
        activeLicenses = activeLicensesList;
        expiredLicenses = expiredLicensesList;
        reserveLicenses = reserveLicensesList;
    }

    /// <summary>
    /// Primary entries get the default slotId because their callers pass none. Properties and hints
    /// come from the active providers for that primary flag and slot, and IsSupportMode is captured
    /// into the dependencies at build time.
    /// </summary>
    private KesActiveLicenseInfoViewModel GetActiveLicenseInfo(Platform.NativeInterop.Eka.ProductPlatform.Licensing.LicenseCell licenseCell, CheckInfoT checkInfo, uint licensingState, bool isPrimary, string slotId = "EDR_OPTIMUM")
    {
        var dependencies = new KesLicenseInfoViewModelDependencies(
            isPrimary,
            IsSupportMode,
            slotId,
            licensingState,
            licenseCell,
            checkInfo,
            _activeLicensePropertiesProvider.GetLicenseProperties(isPrimary, slotId),
            _activeLicenseHintsProvider.GetLicenseHints(isPrimary, slotId),
            DeleteLicenseConfirmationRequest);
        // IsPpu is read at creation, so in PPU mode every active entry, including the synthetic
        // one, comes from the PPU factory.
        var viewModel = IsPpu ? _ppuLicenseFactory.Invoke(dependencies) : _activeLicenseFactory.Invoke(dependencies);
        // Each new entry traces its properties and hints as soon as it is built.
        viewModel.TraceLicensePropertiesAndHints();
        return viewModel;
    }

    /// <summary>
    /// Mirrors GetActiveLicenseInfo for reserve slots, using the reserve providers and always the
    /// reserve factory whatever IsPpu is.
    /// </summary>
    private KesReserveLicenseInfoViewModel GetReserveLicenseInfo(Platform.NativeInterop.Eka.ProductPlatform.Licensing.LicenseCell licenseCell, CheckInfoT checkInfo, uint licensingState, bool isPrimary, string slotId = "EDR_OPTIMUM")
    {
        var dependencies = new KesLicenseInfoViewModelDependencies(
            isPrimary,
            IsSupportMode,
            slotId,
            licensingState,
            licenseCell,
            checkInfo,
            _reserveLicensePropertiesProvider.GetLicenseProperties(isPrimary, slotId),
            _reserveLicenseHintsProvider.GetLicenseHints(isPrimary, slotId),
            DeleteLicenseConfirmationRequest);
        var viewModel = _reserveLicenseFactory.Invoke(dependencies);
        viewModel.TraceLicensePropertiesAndHints();
        return viewModel;
    }
}
