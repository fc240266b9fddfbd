/*
 * Loads the region list from the region provider, turns each region's locales whose SaaS status is
 * not None into view models, and picks one to preselect. RequestRegion subscribes a local handler
 * to the provider's RegionsUpdated event before asking for the list, and the handler unsubscribes
 * itself on its first call, so each request is answered once. On success the handler fills
 * AvailableRegions, then runs AutoSelectRegion, which searches that array, and only then invokes
 * the success callback. Failures at request time or in the event reach the failure callback as
 * UcpResultCode values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.UcpRegistration.Services;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Regions;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.Platform.NativeInterop.Eka.Ucp.RegionList;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Ucp.Chat.Services;

public sealed class RegionSelectorService : BaseLogic
{
    private readonly UcpRegionProvider _regionProvider;
    /// <summary>
    /// Starts empty and is replaced on each successful load, with one entry per region and locale
    /// pair: a region with three locales, one of them SaasStatus.None, yields two entries.
    /// </summary>
    public UcpRegionViewModel[] AvailableRegions { get; private set; } = [];
    
    public RegionSelectorService(UcpRegionProvider regionProvider)
        : base("Chat")
    {
        Guard.ArgumentIsNotNull(regionProvider);
        _regionProvider = regionProvider;
    }
    
    /// <summary>
    /// Left unchanged when the provider reports no current region; set to null when a current
    /// region exists but no view model matches both its country code and locale.
    /// </summary>
    public UcpRegionViewModel AutoSelectedRegion { get; private set; }

    // Autoselection of region should be performed within .Net UI service (here) instead of platform code call
    // this is due to .Net UI required to utilize the region selected in the wizard within current application session.
    // platform keeps current region once written during application lifetime
    private void AutoSelectRegion(Region[] regions)
    {
        var currentRegion = _regionProvider.TrySelectCurrentRegion(regions,
            out var locale);
        if (currentRegion is not null)
        {
            Tracer.TraceInformation($"Current region: {currentRegion.CountryCode}");

            // Both the country code and the provider's locale must match, so a locale dropped for
            // SaasStatus.None cannot be autoselected.
            AutoSelectedRegion = AvailableRegions?.FirstOrDefault(vm =>
                vm.Region.CountryCode == currentRegion.CountryCode && vm.IsLocaleMatch(locale));

            if (AutoSelectedRegion is not null)
            {
                Tracer.TraceInformation($"Autoselected Region: {AutoSelectedRegion}");
            }
        }
    }

    public void ChangeRegionAsync(RegionChoiceData data) => _regionProvider.ChangeRegionAsync(data);

    public void RequestRegion(Action onRegionsSuccessfullyLoaded, Action<UcpResultCode> onRegionsLoadFailure)
    {
        Guard.ArgumentIsNotNull(onRegionsSuccessfullyLoaded);
        Guard.ArgumentIsNotNull(onRegionsLoadFailure);
        
        // Subscribing before the request means an event raised while the request is being made
        // still reaches the handler.
        _regionProvider.RegionsUpdated += RegionsRequestedHandler;
        var requestResult = _regionProvider.RequestRegionList();
        
        if (requestResult != ResultCode.sOk)
        {
            // The request never started, so the handler is removed to keep it from reacting to a
            // later, unrelated update.
            _regionProvider.RegionsUpdated -= RegionsRequestedHandler;

            // A regional-regulations refusal is logged as information, not an error, and reported
            // as a fixed code instead of a direct cast.
            if (requestResult == ResultCode.E_UCP_REGIONAL_REGULATIONS)
            {
                Tracer.TraceInformation("It is forbidden for product to request region list");
                onRegionsLoadFailure(unchecked((UcpResultCode)(-1610547194)));
                return;
            }
            
            Tracer.TraceError($"Could not request regions: {requestResult}");
            onRegionsLoadFailure((UcpResultCode)requestResult);
        }
        
        void RegionsRequestedHandler(UcpResultCode resultCode, IList<Region> regions)
        {
            // Unsubscribing first makes the handler run for one event only, on success or failure;
            // each RequestRegion call adds a fresh handler.
            _regionProvider.RegionsUpdated -= RegionsRequestedHandler;
            if (resultCode != UcpResultCode.Success)
            {
                onRegionsLoadFailure(resultCode);
                return;
            }
            
            Guard.IsNotNull(regions, "regions must not be null");
            Guard.Assert(regions.Count > 0, "regions must be non empty collection");
            var regionsArr = regions.ToArray();
            
            regionsArr.SelectMany(region => region.Locales,
                    (region, locale) => new
                    {
                        CountryCode = region.CountryCode,
                        LocalizedCountryName = region.LocalizedCountryName,
                        Locale = locale.Locale,
                        AltLocales = string.Join(",", locale.AltLocales),
                    })
                .ForEach(i => Tracer.TraceDebug(
                    $"Region = {i.LocalizedCountryName}; " +
                    $"CountryCode = {i.CountryCode}; " +
                    $"Locale = {i.Locale}; " +
                    $"AltLocalizedLanguageName = {i.AltLocales}"));

            AvailableRegions = regions.SelectMany(r => r.Locales
                    .Where(l => l.SaasStatus != SaasStatus.None)
                    .Select(l => new UcpRegionViewModel(r, l)))
                .ToArray();

            Tracer.TraceInformation(
                $"Available regions: {string.Join(",", AvailableRegions.Select(r => r.ToString()))}");

            // AutoSelectRegion reads AvailableRegions, so it must run after the assignment above
            // and before the success callback, which can then read AutoSelectedRegion.
            AutoSelectRegion(regionsArr);
            
            onRegionsSuccessfullyLoaded();
        }
    }
}
