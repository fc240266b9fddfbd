/*
 * Queries the region list through the UCP client, forwards the answer to RegionsUpdated
 * subscribers, and picks a region that fits the user's languages. RequestRegionList starts the
 * query with a per-call callback, and the regions arrive later through RegionsUpdated.
 * TrySelectCurrentRegion tries three culture names in turn against a region array. When one
 * culture fits several regions, the country code reported by Windows decides between them.
 * ChangeRegionAsync submits a chosen region through a region-choice service obtained from the
 * factory, and two ProductEnvironment flags can turn off list loading and automatic detection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.Platform.NativeInterop.Eka.Ucp.RegionList;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Regions;
using NorveVia.Platform.NativeInterop.Eka.Ucp.UcpClient;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.NativeMethods.Api.Kernel32;
using NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Enums;
using ExceptionPolicy = NorveVia.UI.Core.ExceptionPolicy;

namespace NorveVia.Kis.UI.UcpRegistration.Services
{
    public sealed class UcpRegionProvider
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("BrinenoPortal");

        private readonly IUcpClient _ucpClient;
        private readonly ProductEnvironment _productEnvironment;
        /// <summary>
        /// Called again on every ChangeRegionAsync call rather than once here, so each region
        /// change asks the factory for its services anew.
        /// </summary>
        private readonly Func<IRegionServicesFactory> _regionServicesFactory;

        public UcpRegionProvider(
           IUcpClient ucpClient,
           ProductEnvironment productEnvironment,
           Func<IRegionServicesFactory> regionServicesFactory)
        {
            Guard.ArgumentIsNotNull(ucpClient, nameof(ucpClient));
            Guard.ArgumentIsNotNull(productEnvironment, nameof(productEnvironment));
            Guard.ArgumentIsNotNull(regionServicesFactory, nameof(regionServicesFactory));

            _productEnvironment = productEnvironment;
            _ucpClient = ucpClient;
            _regionServicesFactory = regionServicesFactory;
        }

        public void ChangeRegionAsync(RegionChoiceData data)
        {
            Guard.ArgumentIsNotNull(data, nameof(data));

            Trace.TraceInformation($"Change BRINENO region to {data.CountryCode}");

            // The returned code is only traced, never returned or thrown, and the out value is
            // discarded, so a caller cannot see a failure here; the final outcome reaches only
            // RegionChoiceCallback.
            var result = _regionServicesFactory()
                .CreateRegionChoiceService(_ucpClient)
                .ChangeRegionAsync(data, new RegionChoiceCallback(), out _);

            Trace.TraceInformation($" ChangeRegionAsync method returned {result}");
        }

        public event RegionsReceivedHandler RegionsUpdated;

        public ResultCode RequestRegionList()
        {
            // With this flag set, no query is made and RegionsUpdated is not raised for this call;
            // the caller just gets UcpRemoteServiceFail.
            if (_productEnvironment.DoNotLoadRegionList)
            {
                Trace.TraceWarning("Force to fail retrieve regions");
                return ResultCode.UcpRemoteServiceFail;
            }

            Trace.TraceInformation("Starting retrieve regions");
            var regions = new RegionListCallback();
            // A fresh callback per request; RegionsUpdated is read when the answer arrives, not
            // now, so handlers attached after this call still receive it.
            regions.RegionsReceived += (errorCode, currentRegions) => RegionsUpdated?.Invoke(errorCode, currentRegions);

            // The regions come back through the callback above, not through this return value,
            // which only reports how the request call went.
            var result = _ucpClient
                .QueryInterface<IRegionList>()
                .AsyncGetRegionListForService((uint)ServiceId.Brineno, regions, out _);
            Trace.TraceInformation($"AsyncGetRegionListForService result: {result}");
            return result;
        }

        /// <summary>
        /// Returns null with localeInfo null when detection is turned off, when regions is null or
        /// when no culture matches; otherwise localeInfo holds the culture that matched.
        /// </summary>
        public Region TrySelectCurrentRegion(Region[] regions, out string localeInfo)
        {
            if (_productEnvironment.DoNotDetectRegionAutomatically)
            {
                localeInfo = null;
                Trace.TraceWarning("Deny to autodetect region");
                return null;
            }
            if (regions == null)
            {
                localeInfo = null;
                Trace.TraceInformation("There are no regions");
                return null;
            }
            // Order sets priority, because the first culture with any matching region wins.
            // Example: UI culture en-US matching no region, settings language fr-FR matching
            // France, gives France with localeInfo fr-FR, and the OS culture is never tried.
            var toTestList = new[]
            {
                 LocalizationPropertiesManager.LocalizationInfo.CultureName,  // current UI language
                 LocalizationPropertiesManager.LocalizationInfo.Language,  // language in Settings | Languages, may differ from the UI language
                 LocalizationPropertiesManager.LocalizationInfo.InstalledCultureName  // The OS language
            };

            foreach (var locale in toTestList)
            {
                Trace.TraceInformation($"look for region: {locale}");

                var region = FindRegion(regions, locale);
                if (region != null)
                {
                    localeInfo = locale;
                    return region;
                }
            }

            Trace.TraceInformation("There is no regions to match product or OS");

            localeInfo = null;
            return null;
        }

        /// <summary>
        /// No match gives null and a single match is returned as is; only ties consult the OS
        /// region.
        /// </summary>
        private Region FindRegion(IEnumerable<Region> regions, string pattern)
        {
            var foundRegions = FindRegions(regions, pattern);
            if (foundRegions.Length == 0)
            {
                return null; // not found
            }

            if (foundRegions.Length == 1)
            {
                return foundRegions[0]; // equal match
            }

            // There seems to be more than one region which matches the provided pattern. This may
            // be happening if the locale shares multiple countries such as the Spanish locales.
            // Try to look for the region corresponding to the OS region but return first found if
            // we can't find an exact match. Note that for our purpose we don't really need exact
            // match if multiple match so return first found when looking for the OS region.
            Trace.TraceInformation($"Matched to regions: {string.Join(",", foundRegions.Select(r => r.CountryCode))}");
            // Example: a pattern matching regions ES, MX and AR picks MX when the OS reports MX,
            // compared without regard to case. If the OS code is none of them or GetRegionFromOs
            // returns null, the first match ES is taken.
            var userRegion = GetRegionFromOs();
            return foundRegions.FirstOrDefault(r => r.CountryCode.IsIgnoreCaseEquals(userRegion)) ?? foundRegions[0];
        }

        private Region[] FindRegions(IEnumerable<Region> regions, string locale)
        {
            return regions.Where(region => IsLocaleMatchToRegion(region, locale)).ToArray();
        }

        private bool IsLocaleMatchToRegion(Region region, string locale)
        {
            // A region matches when any of its locale entries equals the string ignoring case, or
            // when that entry's AltLocales contains it ignoring case.
            return region.Locales.Any(loc => loc.Locale.IsIgnoreCaseEquals(locale) ||
                                             loc.AltLocales.ContainsIgnoreCase(locale));
        }

        private string GetRegionFromOs()
        {
            try
            {
                // Reads the user's nation GeoID and default LCID, then has GetGeoInfo write that
                // nation's ISO 3166 country code into a 100-character buffer. The text is trimmed
                // before it is compared with CountryCode.
                var geoId = Kernel32Dll.GetUserGeoID(SysGeoClass.Nation);

                var lcid = Kernel32Dll.GetUserDefaultLCID();

                var sb = new StringBuilder(100);
                Kernel32Dll.GetGeoInfo(geoId, SysGeoType.ISO3166CC, sb, sb.Capacity, lcid);
                var region = sb.ToString().Trim();                
                Trace.TraceInformation($"GeoId: {geoId}, LCID: {lcid}, Region: {region}");

                return region;
            }
            catch (ArgumentException e)
            {
                ExceptionPolicy.ProcessExceptionInViewModel(e, "Failed to detect user region");
                return null;
            }
        }

        private void OnRegionsReceived(UcpResultCode errorCode, IList<Region> regions)
        {
            RegionsUpdated?.Invoke(errorCode, regions);
        }

        #region Nested type: RegionChoiceCallback

        /// <summary>
        /// Completion sink for ChangeRegionAsync: the outcome is only traced and is never passed
        /// back to the caller.
        /// </summary>
        private sealed class RegionChoiceCallback : UcpCallbackBase, IRegionChoiceCallback
        {
            #region IRegionChoiceCallback member(s)

            public bool OnComplete(int result)
            {
                Trace.TraceInformation($"Region change result: {(UcpResultCode)result}");
                return true;
            }

            #endregion
        }

        #endregion
    }
}
