/*
 * Shows a read-only, sorted list of AntiBanner partner sites. The list is fetched once in the
 * constructor from `IAntiBannerInformation` and is not refreshed afterwards.
 */
using System;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Framework.Guards;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.AntiBanner
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public sealed class AntiBannerPartnerSitesViewModel: ReadonlyViewModelBase
    {

        #region Ctor
        public AntiBannerPartnerSitesViewModel(
            IAntiBannerInformation antiBannerInformation,
            BackNavigationService backNavigationService)
            : base(backNavigationService)
        {
            Guard.ArgumentIsNotNull(antiBannerInformation);

            IList<string> partnerSites = null;
            // `partnerSites` starts as null and is filled through the `ref` argument; the
            // assertion checks the boolean the call returns.
            Guard.Assert(antiBannerInformation.GetPartnerSites(ref partnerSites),
                "IAntiBannerInformation.GetPartnerSites returns unexpected result");

            // The sort ignores case under the current culture, so for example "beta" and "Alpha"
            // come out as "Alpha", "beta".
            PartnerSites = new ObservableCollection<string>(partnerSites
                .OrderBy(o => o, StringComparer.CurrentCultureIgnoreCase));
        }
        #endregion

        #region Properties
        /// <summary>
        /// The count is read from the collection on every get; nothing raises a change notice for
        /// it.
        /// </summary>
        public int PartnerSitesCount
        {
            get { return PartnerSites.Count; }
        }

        public ObservableCollection<string> PartnerSites { get; private set; }

        #endregion
    }
}
