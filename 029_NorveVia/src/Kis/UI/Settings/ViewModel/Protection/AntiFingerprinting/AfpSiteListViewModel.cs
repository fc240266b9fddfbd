/*
 * Holds a read-only list of sites of one AfpSiteType. The list starts empty and is reloaded from
 * the provider on every activation, which raises a Sites change notification. Deactivation does
 * nothing.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.Settings.Service;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.AntiFingerprinting
{
    public sealed class AfpSiteListViewModel : ReadonlyViewModelBase, IActivationAware
    {
        public AfpSiteListViewModel(AfpSiteType siteType, AfpSitesProvider sitesProvider, BackNavigationService backNavigationService)
            : base(backNavigationService)
        {
            SiteType = siteType;

            // An empty list lets the view bind before the first activation.
            _sites = System.Array.Empty<string>();
            _sitesProvider = Guard.EnsureArgumentIsNotNull(sitesProvider, null, nameof(sitesProvider));
        }

        public AfpSiteType SiteType { get; }

        public IReadOnlyList<string> Sites
        {
            get => _sites;
            private set => SetProperty(ref _sites, value, nameof(Sites));
        }

        /// <summary>
        /// The list is fetched again on each activation, not cached, so it reflects the provider at
        /// that moment.
        /// </summary>
        void IActivationAware.Activate() => Sites = _sitesProvider.GetSites(SiteType);

        void IActivationAware.Deactivate() { }

        private IReadOnlyList<string> _sites;
        private readonly AfpSitesProvider _sitesProvider;

        private delegate bool GetSitesNIDelegate(ref IList<string> sites);
    }
}
