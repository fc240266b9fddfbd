using System;
using NorveVia.Ksde.UI.MainWindow.ViewModel;
using NorveVia.Ksde.UI.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Ksde.UI.MainWindow.Services
{
    /// <summary>
    /// Creates the page view models of the region list tabs and the region selection motivation.
    /// </summary>
    public sealed class RegionPagesFactory
    {
        private readonly IUnityContainer _container;

        public RegionPagesFactory(IUnityContainer container)
        {
            _container = Guard.EnsureArgumentIsNotNull(container, nameof(container));
        }

        /// <summary>
        /// The double-VPN page has no page view model here (its regions are picked in a dialog), so
        /// it is not supported.
        /// </summary>
        public BaseRegionSelectionPageViewModel Resolve(RegionServicePage page)
        {
            switch (page)
            {
                case RegionServicePage.Generic:
                    return _container.Resolve<RegionSelectionViewModel>();
                case RegionServicePage.Favorites:
                    return _container.Resolve<RegionSelectionFavoritesViewModel>();
                case RegionServicePage.Cinema:
                    return _container.Resolve<RegionSelectionForStreamingViewModel>();
                case RegionServicePage.Download:
                    return _container.Resolve<RegionSelectionForDownloadViewModel>();
                case RegionServicePage.Gaming:
                    return _container.Resolve<RegionSelectionForGamingViewModel>();
                case RegionServicePage.HighlyAccessible:
                    return _container.Resolve<RegionSelectionWithConstraintViewModel>();
                default:
                    throw new NotSupportedException($"Region page {page} has no page view model.");
            }
        }

        public RegionsMotivationInteractionObject ResolveRegionsMotivationInteractionObject()
            => _container.Resolve<RegionsMotivationInteractionObject>();
    }
}
