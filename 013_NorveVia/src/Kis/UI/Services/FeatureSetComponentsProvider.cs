/*
 * Decides once, at construction, which component groups the UI supports for a product type, and
 * answers queries against that fixed list. KisGoogle drops Privacy and Performance when rebranding
 * asks to hide promo features. KavMini gets only Protection and LicenseInfo. The listed full-suite
 * products also get PremiumServices and SmartHome.
 */
namespace NorveVia.Kis.UI.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using NorveVia.Kis.UI.Services.Rebranding;
    using NorveVia.Kis.UI.Shell.Services;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;

    public sealed class FeatureSetComponentsProvider
    {
        private readonly IEnumerable<ComponentsGroup> _componentsGroups;
        private readonly IRebrandingParameters _rebrandingParameters;
        private readonly ComponentTracer _tracer;

        public FeatureSetComponentsProvider(ProductType productType, IRebrandingParameters rebrandingParameters)
        {
            // Rebranding parameters and the tracer must be set before the call below, which reads
            // the first for KisGoogle and the second for unlisted product types.
            _rebrandingParameters = Guard.EnsureArgumentIsNotNull(rebrandingParameters);
            _tracer = ComponentTracer.Get(this, includeInstanceAddress: false);
            _componentsGroups = GetSupportedComponentsGroups(productType);
        }

        public IEnumerable<ComponentsGroup> GetSupportedComponentsGroups() => _componentsGroups;

        /// <summary>
        /// Linear search over a list of at most six groups.
        /// </summary>
        public bool IsSupportedComponentsGroup(ComponentsGroup @group) => _componentsGroups.Contains(@group);

        private IEnumerable<ComponentsGroup> GetSupportedComponentsGroups(ProductType productType)
        {
            switch (productType)
            {
                case ProductType.KisGoogle:
                    if (_rebrandingParameters.ShouldHidePromoFeatures)
                    {
                        return new[] { ComponentsGroup.Protection, ComponentsGroup.LicenseInfo };
                    }

                    return new[] { ComponentsGroup.Protection, ComponentsGroup.Privacy, ComponentsGroup.Performance, ComponentsGroup.LicenseInfo };
                case ProductType.KavMini:
                    return new[] { ComponentsGroup.Protection, ComponentsGroup.LicenseInfo };
                case ProductType.KtsWin:
                case ProductType.KtsMac:
                case ProductType.DaldarioInternetSecurity:
                case ProductType.KTS_Web:
                case ProductType.ZennonixMo:
                    return new[] { ComponentsGroup.Protection, ComponentsGroup.Privacy, ComponentsGroup.Performance, ComponentsGroup.LicenseInfo, ComponentsGroup.PremiumServices, ComponentsGroup.SmartHome };
            }

            // Any product type not listed above is logged as an error and gets the minimal
            // Protection and LicenseInfo set rather than an exception.
            _tracer.TraceError($"[{nameof(FeatureSetComponentsProvider)}] Unsupported ProductType:{productType}");
            return new[] { ComponentsGroup.Protection, ComponentsGroup.LicenseInfo };
        }
    }
}
