/*
 * Builds the licenses page from a check-licenses snapshot by sorting each license instance into
 * one of three observable lists: active, expired or reserve. A refresh happens on activation, on
 * license-state events, and when support mode or PPU mode changes. Each refresh clears and refills
 * all three lists, then raises change notifications for the visibility flags. In PPU mode the
 * lists hold one placeholder active entry built only from the product name. In support mode no
 * reserve licenses are listed. Every row view model receives the same delete-confirmation request,
 * so one dialog serves the whole page.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Threading;
using NorveVia.Kes.UI.Licensing.Extensions;
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.Kes.UI.Licensing.ViewModel.Hints;
using NorveVia.Kes.UI.Licensing.ViewModel.Properties;
using NorveVia.Kes.UI.Licensing.ViewModel.Trace;
using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.Platform.NativeInterop.Eka.Product;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kes.UI.Licensing.ViewModel
{
    public sealed partial class KesProductActivatedPageViewModel : KesLicenseActionsAwareViewModel
    {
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
            : base(licenseStateProvider, licenseActionsFactory, personalCloudStatusProvider, personalCloudStatusEvents, ksvlaAvailabilityService)
        {
            ActiveLicenses = new ObservableCollection<KesLicenseInfoViewModel>();
            ExpiredLicenses = new ObservableCollection<KesLicenseInfoViewModel>();
            ReserveLicenses = new ObservableCollection<KesLicenseInfoViewModel>();

            // This one request object is passed into every row's dependencies in
            // GetActiveLicenseInfo and GetReserveLicenseInfo, so all rows raise the same
            // confirmation interaction.
            DeleteLicenseConfirmationRequest = new ConfirmationRequest();

            _activeLicensePropertiesProvider = Guard.EnsureArgumentIsNotNull(activeLicensePropertiesProvider);
            _reserveLicensePropertiesProvider = Guard.EnsureArgumentIsNotNull(reserveLicensePropertiesProvider);
            _activeLicenseHintsProvider = Guard.EnsureArgumentIsNotNull(activeLicenseHintsProvider);
            _reserveLicenseHintsProvider = Guard.EnsureArgumentIsNotNull(reserveLicenseHintsProvider);
            _activeLicenseFactory = Guard.EnsureArgumentIsNotNull(activeLicenseFactory);
            _ppuLicenseFactory = Guard.EnsureArgumentIsNotNull(ppuLicenseFactory);
            _reserveLicenseFactory = Guard.EnsureArgumentIsNotNull(reserveLicenseFactory);
        }

        /// <summary>
        /// The warning needs three things: not PPU, a snapshot present, and the NoKesbKey bit set
        /// in LicenseState. Update raises its change notice explicitly because nothing else signals
        /// when these inputs change.
        /// </summary>
        public bool ShouldShowNoKesbActiveLicenseWarning => !IsPpu && CheckLicensesInfo != null &&
                                                            CheckLicensesInfo.LicenseState.HasFlag(Platform.NativeInterop.Eka.KesPlatform.Licensing.LicensingState.NoKesbKey);

        /// <summary>
        /// These three flags are computed from the lists, so changing a list does not notify them.
        /// UpdateCollections raises their notices after each refill.
        /// </summary>
        public bool ShowActiveLicenses => ActiveLicenses.Any();

        public bool ShowExpiredLicenses => ExpiredLicenses.Any();

        public bool ShowReserveLicenses => ReserveLicenses.Any();

        public override void Activate()
        {
            // The base activation runs first, and the refresh then reads CheckLicensesInfo as it
            // stands after it.
            base.Activate();

            Update();
        }

        #region ILicenseStateAware

        protected override void OnLicenseStateChanged(object? sender, DataEventArgs<Platform.NativeInterop.Eka.KesPlatform.Licensing.CheckLicensesResult> e)
        {
            var checkLicensesResult = e.Value;

            // The refresh uses the snapshot carried by the event rather than the stored
            // CheckLicensesInfo. It goes through Executers.InUiSync so the bound collections
            // change on the UI thread, and it runs before the base handler.
            Executers.InUiSync(() => Update(checkLicensesResult.CurrentCheckLicensesInfo));

            base.OnLicenseStateChanged(sender, e);
        }

        #endregion

        #region KesLicenseActionsAwareViewModel

        protected override void OnIsSupportModeChanged()
        {
            // Support mode decides whether reserve licenses appear and is copied into every row's
            // dependencies. For that reason the lists are rebuilt from a fresh state fetched from
            // the provider.
            Executers.InUiSync(() => Update(LicenseStateProvider.GetLicenseState()));

            base.OnIsSupportModeChanged();
        }

        protected override void OnIsPpuChanged()
        {
            // The base handler runs first and the rebuild follows, so the rebuild sees the new
            // IsPpu. Unlike the other handlers, this refresh is not routed through Executers.
            base.OnIsPpuChanged();

            Update();
        }

        #endregion

        private void Update()
        {
            // Reuses the snapshot already held by the base. UpdateCollections dereferences it, so
            // it must be non-null here.
            Update(CheckLicensesInfo);
        }

        private void Update(Platform.NativeInterop.Eka.KesPlatform.Licensing.CheckLicensesInfo checkLicensesInfo)
        {
            // The lists are refilled before the warning notice is raised, so both reflect the same
            // snapshot.
            UpdateCollections(checkLicensesInfo);

            RaisePropertyChanged(nameof(ShouldShowNoKesbActiveLicenseWarning));
        }

        private void UpdateCollections(Platform.NativeInterop.Eka.KesPlatform.Licensing.CheckLicensesInfo checkLicensesInfo)
        {
            // All three are left unassigned here. Each branch below assigns every one of them.
            IEnumerable<KesActiveLicenseInfoViewModel> activeLicenses;
            IEnumerable<KesActiveLicenseInfoViewModel> expiredLicenses;
            IEnumerable<KesReserveLicenseInfoViewModel> reserveLicenses;
            if (IsPpu)
            {
                // В ППУ активность лицензии не проверяется
                var checkInfoPpu = new Platform.NativeInterop.Eka.KesPlatform.Licensing.CheckInfoT
                {
                    KeyInfo = new Platform.NativeInterop.Eka.KesPlatform.Licensing.KeyInfoT
                    {
                        ProductName = checkLicensesInfo.PrimaryLicenseInstanceInfo.ActiveLicenseCheckInfo.KeyInfo.ProductName
                    }
                };
                // The single PPU row is built with licensing state uint.MaxValue and as primary,
                // with the default slot id. Since IsPpu is true, GetActiveLicenseInfo picks the
                // PPU factory.
                activeLicenses = new KesActiveLicenseInfoViewModel[]
                {
                    GetActiveLicenseInfo(Platform.NativeInterop.Eka.ProductPlatform.Licensing.LicenseCell.ActiveLicense, checkInfoPpu, uint.MaxValue, true)
                };
                expiredLicenses = Array.Empty<KesActiveLicenseInfoViewModel>();
                reserveLicenses = Array.Empty<KesReserveLicenseInfoViewModel>();
            }
            else
            {
                GetCollections(checkLicensesInfo, out activeLicenses, out expiredLicenses, out reserveLicenses);
            }

            // All three lists are cleared before any is refilled, so each refresh replaces the
            // rows rather than appending duplicates of the previous snapshot.
            ActiveLicenses.Clear();
            ExpiredLicenses.Clear();
            ReserveLicenses.Clear();

            ActiveLicenses.AddRange(activeLicenses);
            ExpiredLicenses.AddRange(expiredLicenses);
            ReserveLicenses.AddRange(reserveLicenses);

            // ObservableCollection only reports item changes, so the Show* properties need these
            // explicit notices.
            RaisePropertyChanged(nameof(ShowActiveLicenses));
            RaisePropertyChanged(nameof(ShowExpiredLicenses));
            RaisePropertyChanged(nameof(ShowReserveLicenses));
        }

        /// <summary>
        /// The primary instance is visited first, then the secondaries in index order, and that
        /// order is kept in each list. Example: primary valid, secondary 0 expired, secondary 1
        /// unlicensed gives active = [primary], expired = [secondary 0], with no row for secondary
        /// 1.
        /// </summary>
        private void GetCollections(Platform.NativeInterop.Eka.KesPlatform.Licensing.CheckLicensesInfo checkLicensesInfo,
            out IEnumerable<KesActiveLicenseInfoViewModel> activeLicenses,
            out IEnumerable<KesActiveLicenseInfoViewModel> expiredLicenses,
            out IEnumerable<KesReserveLicenseInfoViewModel> reserveLicenses)
        {
            var activeCollection = new List<KesActiveLicenseInfoViewModel>();
            var expiredCollection = new List<KesActiveLicenseInfoViewModel>();
            // Instances whose active check reports no license get no row at all. HasLicense is
            // tested before IsExpired.
            if (checkLicensesInfo.PrimaryLicenseInstanceInfo.ActiveLicenseCheckInfo.HasLicense())
            {
                var collection = checkLicensesInfo.PrimaryLicenseInstanceInfo.ActiveLicenseCheckInfo.IsExpired() ? expiredCollection : activeCollection;
                // The primary row omits slotId and applicationName, so it takes the default slot
                // id and an empty application name.
                collection.Add(GetActiveLicenseInfo(Platform.NativeInterop.Eka.ProductPlatform.Licensing.LicenseCell.ActiveLicense, checkLicensesInfo.PrimaryLicenseInstanceInfo.ActiveLicenseCheckInfo, checkLicensesInfo.PrimaryLicenseInstanceInfo.LicensingState, true));
            }
            for (int i = 0; i < checkLicensesInfo.SecondaryLicenseInstancesInfo.Count; i++)
            {
                if (checkLicensesInfo.SecondaryLicenseInstancesInfo[i].ActiveLicenseCheckInfo.HasLicense())
                {
                    var collection = checkLicensesInfo.SecondaryLicenseInstancesInfo[i].ActiveLicenseCheckInfo.IsExpired() ? expiredCollection : activeCollection;
                    // Secondary rows pass their own SlotId. A missing ApplicationInfo gives an
                    // empty name instead of null.
                    collection.Add(GetActiveLicenseInfo(Platform.NativeInterop.Eka.ProductPlatform.Licensing.LicenseCell.ActiveLicense, checkLicensesInfo.SecondaryLicenseInstancesInfo[i].ActiveLicenseCheckInfo, checkLicensesInfo.SecondaryLicenseInstancesInfo[i].LicensingState, false,
                        checkLicensesInfo.SecondaryLicenseInstancesInfo[i].SlotId, checkLicensesInfo.SecondaryLicenseInstancesInfo[i].ApplicationInfo?.Name ?? string.Empty));
                }
            }
            var reserveCollection = new List<KesReserveLicenseInfoViewModel>();
            // In support mode the reserve list is left empty, so ShowReserveLicenses turns false
            // after the refresh.
            if (!IsSupportMode)
            {
                if (checkLicensesInfo.PrimaryLicenseInstanceInfo.ReserveLicenseCheckInfo.HasLicense())
                {
                    reserveCollection.Add(GetReserveLicenseInfo(Platform.NativeInterop.Eka.ProductPlatform.Licensing.LicenseCell.ReserveLicense, checkLicensesInfo.PrimaryLicenseInstanceInfo.ReserveLicenseCheckInfo,
                        checkLicensesInfo.PrimaryLicenseInstanceInfo.LicensingState, true));
                }
                for (int i = 0; i < checkLicensesInfo.SecondaryLicenseInstancesInfo.Count; i++)
                {
                    if (checkLicensesInfo.SecondaryLicenseInstancesInfo[i].ReserveLicenseCheckInfo.HasLicense())
                    {
                        reserveCollection.Add(GetReserveLicenseInfo(Platform.NativeInterop.Eka.ProductPlatform.Licensing.LicenseCell.ReserveLicense, checkLicensesInfo.SecondaryLicenseInstancesInfo[i].ReserveLicenseCheckInfo, 
                            checkLicensesInfo.SecondaryLicenseInstancesInfo[i].LicensingState, false,
                            checkLicensesInfo.SecondaryLicenseInstancesInfo[i].SlotId, checkLicensesInfo.SecondaryLicenseInstancesInfo[i].ApplicationInfo?.Name ?? string.Empty));
                    }
                }
            }
            activeLicenses = activeCollection;
            expiredLicenses = expiredCollection;
            reserveLicenses = reserveCollection;
        }

        /// <summary>
        /// Properties and hints are looked up by the pair (isPrimary, slotId), so the default slot
        /// id decides what the primary row displays. The dependencies also capture the current
        /// IsSupportMode and the shared confirmation request. The row is traced before it is
        /// returned.
        /// </summary>
        private KesActiveLicenseInfoViewModel GetActiveLicenseInfo(Platform.NativeInterop.Eka.ProductPlatform.Licensing.LicenseCell licenseCell, Platform.NativeInterop.Eka.KesPlatform.Licensing.CheckInfoT checkInfo, uint licensingState, bool isPrimary, string slotId = "EDR_OPTIMUM", string applicationName = "")
        {
            var dependencies = new KesLicenseInfoViewModelDependencies(isPrimary, IsSupportMode, slotId,
                 licensingState, licenseCell, checkInfo, _activeLicensePropertiesProvider.GetLicenseProperties(isPrimary, slotId), _activeLicenseHintsProvider.GetLicenseHints(isPrimary, slotId),
                DeleteLicenseConfirmationRequest, applicationName);
            // The factory is chosen by IsPpu at build time. Both factories produce a type
            // assignable to KesActiveLicenseInfoViewModel.
            var viewModel = IsPpu ? _ppuLicenseFactory(dependencies) : _activeLicenseFactory(dependencies);
            viewModel.TraceLicensePropertiesAndHints();
            return viewModel;
        }

        /// <summary>
        /// This mirrors GetActiveLicenseInfo but uses the reserve providers. It has a single
        /// factory, with no PPU variant.
        /// </summary>
        private KesReserveLicenseInfoViewModel GetReserveLicenseInfo(Platform.NativeInterop.Eka.ProductPlatform.Licensing.LicenseCell licenseCell, Platform.NativeInterop.Eka.KesPlatform.Licensing.CheckInfoT checkInfo, uint licensingState, bool isPrimary, string slotId = "EDR_OPTIMUM", string applicationName = "")
        {
            var dependencies = new KesLicenseInfoViewModelDependencies(isPrimary, IsSupportMode, slotId,
                licensingState, licenseCell, checkInfo, _reserveLicensePropertiesProvider.GetLicenseProperties(isPrimary, slotId), _reserveLicenseHintsProvider.GetLicenseHints(isPrimary, slotId),
                DeleteLicenseConfirmationRequest, applicationName);
            var viewModel = _reserveLicenseFactory(dependencies);
            viewModel.TraceLicensePropertiesAndHints();
            return viewModel;
        }
    }
}
