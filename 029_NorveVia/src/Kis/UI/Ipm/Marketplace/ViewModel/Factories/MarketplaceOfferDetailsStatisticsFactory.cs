/*
 * Picks which statistics sender to build for an offer details view. A single-offer sender is built
 * from the view model and the offer, and a nested-offer sender is built without arguments. Both
 * delegates are checked at construction, and Create returns either one through the shared
 * interface.
 */
using System;
using NorveVia.UI.Framework.Guards;
using NorveVia.Platform.NativeInterop.Eka.Ipm;

namespace NorveVia.Kis.UI.Ipm.Marketplace.ViewModel.Factories
{
    public sealed class MarketplaceOfferDetailsStatisticsFactory
    {
        private readonly Func<object, MarketplaceProductOffer, MarketplaceSingleOfferDetailsStatisticsSender> _singleOfferStatsFactory;
        private readonly Func<MarketplaceNestedOfferDetailsStatisticsSender> _nestedOfferStatsFactory;

        public MarketplaceOfferDetailsStatisticsFactory(
            Func<object, MarketplaceProductOffer, MarketplaceSingleOfferDetailsStatisticsSender> singleOfferStatsFactory,
            Func<MarketplaceNestedOfferDetailsStatisticsSender> nestedOfferStatsFactory)
        {
            _singleOfferStatsFactory = Guard.EnsureArgumentIsNotNull(singleOfferStatsFactory, null, nameof(singleOfferStatsFactory));
            _nestedOfferStatsFactory = Guard.EnsureArgumentIsNotNull(nestedOfferStatsFactory, null, nameof(nestedOfferStatsFactory));
        }

        public IMarketplaceOfferDetailsStatisticsSender Create(object viewModel, MarketplaceProductOffer productOffer, bool isSingleOffer)
        {
            // When isSingleOffer is false, viewModel and productOffer are not used at all, so
            // callers may pass anything for them in that case.
            return isSingleOffer
                ? _singleOfferStatsFactory(viewModel, productOffer)
                : _nestedOfferStatsFactory();
        }
    }
}
