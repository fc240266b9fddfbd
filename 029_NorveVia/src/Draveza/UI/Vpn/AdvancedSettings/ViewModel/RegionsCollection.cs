/*
 * Loads the VPN region list in the background and exposes it as a read-only observable collection.
 * The constructor runs GetVpnRegions as a task, which fetches the facade, reads region and license
 * info and records whether the license is limited. The lazy query it returns is materialized in
 * OnRegionsListLoaded on the constructing thread's synchronization context. There one available
 * empty-region entry, plus an unavailable one in limited mode, is placed ahead of the fetched
 * regions before IsLoaded becomes true. Callers wait through WhenLoaded and, once loaded, add
 * missing regions with EnsureCanBeSelected.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Eka;
using IGarratraFacadeProvider = NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeProvider;
using IGarratraFacadeAdapter = NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeAdapter;
using IGarratraUiFacade = NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeAdapter;
using NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade;
using NorveVia.UI.Core.Visuals.Ksde.ViewModel;
using NorveVia.UI.Core.Vpn;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Vpn.AdvancedSettings.ViewModel
{
    public sealed class RegionsCollection : ReadOnlyObservableCollection<VpnRegionViewModel>
    {
        /// <summary>
        /// Written on the loading task in GetRegionsInfo and read later on the synchronization
        /// context; the continuation ordering makes the write happen before OnRegionsListLoaded
        /// reads it.
        /// </summary>
        private bool _isLimitedMode;
        private readonly IGarratraFacadeProvider _garratraUiFacadeProvider;
        /// <summary>
        /// Completes after OnRegionsListLoaded has run, and faults if loading failed, because that
        /// method reads task.Result.
        /// </summary>
        private readonly Task _vpnRegionsLoadedTask;

        private static readonly ComponentTracer Tracer = ComponentTracer.Get("VpnIntegration");

        public RegionsCollection(IGarratraFacadeProvider garratraUiFacadeProvider)
            : base(new ObservableCollection<VpnRegionViewModel>())
        {
            Guard.ArgumentIsNotNull(garratraUiFacadeProvider);

            _garratraUiFacadeProvider = garratraUiFacadeProvider;

            var getVpnRegionsTask =
                Task<IEnumerable<VpnRegionViewModel>>.Factory.StartNew(GetVpnRegions);

            Tracer.TraceInformation($"GetVpnRegions task with hash code {getVpnRegionsTask.GetHashCode()} started");

            // FromCurrentSynchronizationContext captures the constructing thread's context, so the
            // constructor must run where SynchronizationContext.Current is set (it throws
            // otherwise), and Items is then changed only on that context. No continuation options
            // are given, so OnRegionsListLoaded runs even when loading failed.
            _vpnRegionsLoadedTask = getVpnRegionsTask.ContinueWith(OnRegionsListLoaded,
                TaskScheduler.FromCurrentSynchronizationContext());
        }

        public bool IsLoaded { get; private set; }

        /// <summary>
        /// The action runs only if loading ran to completion; if loading faulted, the returned
        /// continuation is cancelled and the action is never invoked.
        /// </summary>
        public Task WhenLoaded(Action action)
        {
            Guard.ArgumentIsNotNull(action);

            return _vpnRegionsLoadedTask.ContinueWith(
                task => action.Invoke(),
                TaskContinuationOptions.OnlyOnRanToCompletion);
        }

        /// <summary>
        /// Matching ignores case, so "de" and "DE" count as the same region and no second entry is
        /// added. Must only be called after loading, since new entries are appended after the
        /// loaded ones and take _isLimitedMode as set by loading.
        /// </summary>
        public void EnsureCanBeSelected(string region, bool isAvailable, bool isVisible)
        {
            Guard.Assert(IsLoaded);

            var regionViewModel = Items.FirstOrDefault(
                regionVm => regionVm.Region.Equals(region, StringComparison.OrdinalIgnoreCase));

            if (regionViewModel != null)
                return;

            Items.Add(new VpnRegionViewModel(region, isAvailable, _isLimitedMode, isVisible));
        }

        private IEnumerable<VpnRegionViewModel> GetVpnRegions()
        {
            // Regions cannot be read without the facade, so this is asserted before anything else
            // on the loading task.
            Guard.Assert(_garratraUiFacadeProvider.GetFacade(out var facade) == ResultCode.sOk,
                $"{nameof(IGarratraUiFacade)} should be available.");

            return GetRegionsInfo(facade);
        }

        private IEnumerable<VpnRegionViewModel> GetRegionsInfo(IGarratraFacadeAdapter garratraUiFacade)
        {
            Guard.ArgumentIsNotNull(garratraUiFacade);

            Tracer.TraceInformation($"{nameof(IGarratraUiFacade)} is available, trying to get regions info.");

            garratraUiFacade.GetRegionsInfo(out var regionsInfo);

            garratraUiFacade.GetLicenseInfo(out var licenseInfo);

            // Only the Paid license mode counts as full access; any other mode marks the
            // collection as limited.
            var isPaidMode = licenseInfo.LicenseMode == LicenseStateMode.Paid;
            _isLimitedMode = !isPaidMode;

            Guard.IsNotNull(regionsInfo, $"{nameof(regionsInfo)} was not expected to be null.");

            Tracer.TraceInformation($"RegionList: " +
                                    $"{string.Concat(regionsInfo.Select(r => $"{{ Region: {r.Region}, IsPaidOnly: {r.OnlyPaidMode}}}"))}" +
                                    $" \nisPaidMode: {isPaidMode}");

            // The query is lazy: filtering and view model creation run when OnRegionsListLoaded
            // calls ToList, on the synchronization context. A region is available when the license
            // is paid or the region is not paid-only, so a paid-only region under a non-paid
            // license is listed but unavailable.
            return regionsInfo.
                Where(regionInfo => VpnRegionUtilities.IsRegionAvailable(regionInfo.Region)).
                Select(r =>
                    new VpnRegionViewModel(r.Region, isPaidMode || !r.OnlyPaidMode, _isLimitedMode));
        }

        private void OnRegionsListLoaded(Task<IEnumerable<VpnRegionViewModel>> task)
        {
            Items.Add(new VpnRegionViewModel(string.Empty, true, _isLimitedMode));

            if (_isLimitedMode)
            {
                Items.Add(new VpnRegionViewModel(string.Empty, false, _isLimitedMode));
            }

            // If loading failed, Result rethrows here, leaving Items with only the empty-region
            // entries and IsLoaded false.
            var regionViewModels = task.Result.ToList();
            Tracer.TraceInformation($"GetVpnRegions task with hash code {task.GetHashCode()}" +
                                    $" completed, result is [{string.Join(", ", regionViewModels.Select(r => r.Region))}]");

            Items.AddRange(regionViewModels);

            // Set last, so EnsureCanBeSelected's assertion holds only once the full list is in
            // place.
            IsLoaded = true;
        }
    }
}
