/*
 * Drives the region picker of one adaptive action. It starts from the action's RegionId, keeps a
 * RegionSelectionRestrictionViewModel in step with the selection, and reports user picks to the
 * owner through the handler passed in. The initial choice is made twice: at once from whatever the
 * collection already holds, and again through InUiAsync once the collection has loaded, after
 * which WaitInitializationCompleted returns. Picking an unavailable region raises
 * RegionsPromoRequest, queues a rollback through InUiAsync and does not notify the owner. The
 * license mode read at construction splits IsInEffect into the two flags the view shows.
 */
using System;
using System.Linq;
using NorveVia.Kis.UI.Vpn.Factory;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Core.Visuals.Ksde;
using NorveVia.UI.Core.Visuals.Ksde.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.Vpn.AdvancedSettings.ViewModel
{
    public sealed class RegionSelectionViewModel : BaseViewModel
    {
        private readonly string _regionId;
        private readonly Func<RegionRestrictionNotificationViewModel> _regionRestrictionNotificationViewModelFactory;
        private readonly Action _selectedRegionChangedHandler;

        private VpnRegionViewModel _selectedRegion;
        /// <summary>
        /// Stays false when GetFacade does not return sOk.
        /// </summary>
        public bool IsPaid { get; private set; } = false;
        public InteractionRequest<RegionRestrictionNotificationViewModel> RegionsPromoRequest { get; } = new InteractionRequest<RegionRestrictionNotificationViewModel>();

        public RegionSelectionViewModel(AdaptiveAction adaptiveAction,
                                        RegionsCollection regions,
                                        RegionSelectionRestrictionViewModelFactory restrictionViewModelFactory,
                                        Func<RegionRestrictionNotificationViewModel> regionRestrictionNotificationViewModelFactory,
                                        Action selectedRegionChangedHandler,
                                        IKsdeFacadeProvider ksdeUiFacadeProvider)
        {
            Guard.ArgumentIsNotNull(adaptiveAction, nameof(adaptiveAction));
            Guard.ArgumentIsNotNull(regions, nameof(regions));
            Guard.ArgumentIsNotNull(restrictionViewModelFactory, nameof(restrictionViewModelFactory));
            Guard.ArgumentIsNotNull(regionRestrictionNotificationViewModelFactory, nameof(regionRestrictionNotificationViewModelFactory));

            _regionId = adaptiveAction.RegionId;
            _regionRestrictionNotificationViewModelFactory = regionRestrictionNotificationViewModelFactory;
            // Not guarded, because RaiseSelectedRegionChanged calls it with ?.Invoke.
            _selectedRegionChangedHandler = selectedRegionChangedHandler;

            RestrictionViewModel = restrictionViewModelFactory.CreateRestrictionViewModel(regions);
            // Set before loading, so the restriction model tracks the saved id from the start.
            RestrictionViewModel.SelectedRegion = _regionId;

            Regions = regions;
            // SetResult runs in a ContinueWith after the OnRegionsLoaded call, and that
            // continuation runs however the call completes.
            Regions.WhenLoaded(() => InUiAsync(OnRegionsLoaded).ContinueWith(_ => _initCompletedTcs.SetResult()));
            // Initial pick before loading: the region matching RegionId by case-sensitive ==,
            // otherwise the first region, otherwise null. This assignment bypasses
            // SetSelectedRegion and raises nothing.
            _selectedRegion = Regions.FirstOrDefault(r => r.Region == _regionId) ?? Regions.FirstOrDefault();

            // IsPaid becomes true only when the facade is obtained and its license mode is Paid.
            if (ksdeUiFacadeProvider.GetFacade(out var sf) == ResultCode.sOk)
            {
                sf.GetLicenseInfo(out var licenseInfo);
                IsPaid = licenseInfo.LicenseMode == NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.LicenseStateMode.Paid;
            }
        }

        public RegionsCollection Regions { get; private set; }

        /// <summary>
        /// When the restriction is in effect, a paid license flags the selection as unavailable and
        /// any other license shows the tooltip, so at most one of the two flags is true.
        /// </summary>
        public bool IsUnavailableSelectedRegion => RestrictionViewModel.IsInEffect && IsPaid;
        public bool IsTooltipVisible => RestrictionViewModel.IsInEffect && !IsPaid;

        public VpnRegionViewModel SelectedRegion
        {
            get
            {
                return _selectedRegion;
            }
            set
            {
                // The owner is notified only when the region was set and is available.
                if (TrySelectRegion(value))
                    RaiseSelectedRegionChanged();
            }
        }

        public RegionSelectionRestrictionViewModel RestrictionViewModel { get; }

        private System.Threading.Tasks.TaskCompletionSource _initCompletedTcs = new System.Threading.Tasks.TaskCompletionSource();
        /// <summary>
        /// Blocks the caller until the continuation that follows OnRegionsLoaded has completed the
        /// task.
        /// </summary>
        public void WaitInitializationCompleted()
        {
            _initCompletedTcs.Task.Wait();
        }

        private void OnRegionsLoaded()
        {
            // EnsureCanBeSelected is given the saved id before the lookup in SetSelectedRegion
            // runs.
            Regions.EnsureCanBeSelected(_regionId);
            RaisePropertyChanged(nameof(Regions));
            // Re-selects the saved id against the loaded list, now ignoring case; an id with no
            // match leaves the earlier selection in place.
            SetSelectedRegion(_regionId);
        }

        private bool TrySelectRegion(VpnRegionViewModel region)
        {
            // Read before the change so the rollback can restore it.
            var previousRegion = SelectedRegion;
            var regionSet = SetSelectedRegion(region);

            // region cannot be null here, because SetSelectedRegion returned true for it. The
            // unavailable region stays selected until the queued rollback runs, and returning
            // false keeps the owner from being told.
            if (regionSet && !region.IsAvailable)  // No access
            {
                Tracer.TraceMethodInfo("regionSet && !region.IsAvailable");
                RegionsPromoRequest.Raise(_regionRestrictionNotificationViewModelFactory());
                
                // Roll back
                InUiAsync(() => SetSelectedRegion(previousRegion));

                return false;
            }

            return regionSet;
        }

        private void SetSelectedRegion(string regionId)
        {
            // Matches ignoring case, so a saved "de" selects a region whose id is "DE"; no match
            // passes null on, which changes nothing.
            var region = Regions.FirstOrDefault(regionVm => regionVm.Region.Equals(regionId, StringComparison.OrdinalIgnoreCase));
            SetSelectedRegion(region);
        }

        private bool SetSelectedRegion(VpnRegionViewModel region)
        {
            Tracer.TraceMethodInfo($"previous selected region:{_selectedRegion?.Region}; new selected region:{region?.Region}");

            // A null region leaves the current selection as it is and raises nothing.
            if (region == null)
                return false;

            // The restriction model is updated first, so IsUnavailableSelectedRegion and
            // IsTooltipVisible read its new IsInEffect when they are raised below.
            RestrictionViewModel.SelectedRegion = region.Region;

            _selectedRegion = region;
            RaisePropertyChanged(nameof(SelectedRegion));
            RaisePropertyChanged(nameof(IsUnavailableSelectedRegion));
            RaisePropertyChanged(nameof(IsTooltipVisible));

            return true;
        }

        private void RaiseSelectedRegionChanged()
        {
            _selectedRegionChangedHandler?.Invoke();
        }
    }
}
