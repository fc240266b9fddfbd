/*
 * Supplies alphabetically ordered site-name lists for two site categories. AfpSitesProvider
 * translates its own site type into the matching SiteType and delegates to DntSitesProvider.
 * DntSitesProvider fills a list through a getter selected per site type, passes each name through
 * CoerceSiteName, and sorts the results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.AntiFingerprinting;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.DoNotTrack;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Settings.Service
{
    public sealed class AfpSitesProvider
    {
        private readonly DntSitesProvider _dntSitesProvider;

        public AfpSitesProvider(DntSitesProvider dntSitesProvider)
            => _dntSitesProvider = dntSitesProvider.EnsureArgumentIsNotNull();

        public IReadOnlyList<string> GetSites(AfpSiteType siteType)
        {
            switch (siteType)
            {
                case AfpSiteType.Partners:
                    return _dntSitesProvider.GetSites(SiteType.Partner);
                case AfpSiteType.Incompatible:
                    return _dntSitesProvider.GetSites(SiteType.Incompatible);
                default:
                    // Any value other than Partners or Incompatible throws here instead of
                    // returning an empty list.
                    throw new UnexpectedValueException(siteType, message: "Site type is unknown.", valueName: nameof(siteType));
            }
        }
    }

    public sealed partial class DntSitesProvider
    {
        private static readonly ComponentTracer _tracer = ComponentTracer.Get("DoNotTrack");

        private readonly IDntInformation _dntInformation;

        public DntSitesProvider(IDntInformation dntInformation)
            => _dntInformation = dntInformation.EnsureArgumentIsNotNull();

        public IReadOnlyList<string> GetSites(SiteType siteType)
        {
            var sites = GetRawSites(siteType);
            // Sorting uses the coerced names, ignores case and follows the current culture, so the
            // order can change with the UI culture.
            return sites
                .Select(x => x.CoerceSiteName())
                .Order(StringComparer.CurrentCultureIgnoreCase)
                .ToList();
        }


        private IList<string> GetRawSites(SiteType siteType)
        {
            var dntSitesGetter = GetSitesNIProvider(siteType);
 
            IList<string> sites = new List<string>();
            // A false return is only traced, and whatever sites then holds is returned without an
            // exception. If the getter left it unchanged, that is the empty list.
            if (!dntSitesGetter(ref sites))
            {
                _tracer.TraceWarning($"Failed to get sites with type {siteType}.");
            }

            return sites;
        }

        /// <summary>
        /// The getter returns success as a bool and hands back its list through ref.
        /// </summary>
        private delegate bool GetSitesNIDelegate(ref IList<string> sites);
    }
}
