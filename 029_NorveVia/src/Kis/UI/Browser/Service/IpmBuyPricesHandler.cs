/*
 * Supplies buy prices for BaseOfferHandler: ProcessCore asks OfferPricesService for products and
 * turns an empty result into a cancelled task. The sell-screen subclass differs only in the flag
 * it passes through to that service call.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.Kis.UI.OfferPrices.Models;
using NorveVia.Kis.UI.OfferPrices.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Browser.Service
{
    public class IpmBuyPricesHandler :
        BaseOfferHandler<BuyPricesModel, ProductModel[]>
    {
        /// <summary>
        /// Passed unchanged to GetBuyPricesAsync on each call; it stays false unless a subclass
        /// sets it.
        /// </summary>
        protected bool _failOnNotLoadedOffers;
        private readonly OfferPricesService _offerPricesService;

        public IpmBuyPricesHandler(OfferPricesService offerPricesService)
        {
            _offerPricesService = Guard.EnsureArgumentIsNotNull(offerPricesService);
        }

        protected override string GetFileName() => "buy-prices.json";

        protected override async Task<ProductModel[]> ProcessCore(BuyPricesModel model)
        {
            var products = await _offerPricesService.GetBuyPricesAsync(_failOnNotLoadedOffers);

            if (products.Length == 0)
            {
                // An empty array becomes cancellation rather than an empty result, so awaiting
                // callers get a TaskCanceledException.
                return await Task.FromCanceled<ProductModel[]>(new CancellationToken(true));
            }

            return products;
        }
    }

    public sealed class SellScreenIpmBuyPricesHandler :
        IpmBuyPricesHandler
    {
        public SellScreenIpmBuyPricesHandler(
            OfferPricesService offerPricesService)
            : base(offerPricesService)
        {
            _failOnNotLoadedOffers = true;
        }
    }
}
