/*
 * Builds the price offers shown to the user. Which prices are loaded depends on the license state.
 * GetOffersAsync loads buy prices, renewal prices or nothing, and GetDetailedOffersAsync then adds
 * catalog tier, tags and weight to each product. Both price kinds go through InvokeBuyAsync or
 * InvokeRenewAsync, which return a cancelled task when the provider disallows that request kind,
 * so awaiting callers get a TaskCanceledException. CreateProductModels turns a provider batch into
 * products, each holding only one-month options and one cheapest offer per quantity. The catalog
 * is fetched again on every call, so the buy path of GetDetailedOffersAsync fetches it twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.Kis.UI.OfferPrices.Models;
using NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2;
using NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.ProductCat;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.OfferPrices.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.OfferPrices.Services
{
    public sealed class OfferPricesService : BaseLogic
    {
        private readonly Platform.UI.Shell.Services.IActiveLicenseStateProvider _activeLicenseStateProvider;

        private readonly OfferPricesProvider _offerPricesProvider;

        private readonly ProductCatalogProvider _productCatalogProvider;

        public OfferPricesService(Platform.UI.Shell.Services.IActiveLicenseStateProvider activeLicenseStateProvider,
            OfferPricesProvider offerPricesProvider,
            ProductCatalogProvider productCatalogProvider)
            : base(CoreTraceComponents.OfferPrices)
        {
            _activeLicenseStateProvider =
                Guard.EnsureArgumentIsNotNull(activeLicenseStateProvider, argumentName: nameof(activeLicenseStateProvider));
            _offerPricesProvider = Guard.EnsureArgumentIsNotNull(offerPricesProvider,
                argumentName: nameof(offerPricesProvider));
            _productCatalogProvider = Guard.EnsureArgumentIsNotNull(productCatalogProvider,
                argumentName: nameof(productCatalogProvider));
        }

        /// <summary>
        /// Получение цен с данными о каталоге
        /// </summary>
        public async Task<ProductModel[]> GetDetailedOffersAsync()
        {
            Tracer.TraceInformation("Start getting detailed offers");

            // Can throw TaskCanceledException when the chosen price kind is disallowed, and that
            // propagates to the caller.
            var products = await GetOffersAsync();

            // An empty result, for example from an Xsp license, returns before any catalog request
            // is made.
            if (products.Length == 0)
            {
                return Array.Empty<ProductModel>();
            }

            var catalogs = await GetProductCatalogAsync();

            // Products are mutated in place. A product with no catalog entry keeps its TierName,
            // Tags and Weight unchanged, and the trailing filter drops every product whose Tier
            // has no value.
            return products.Select(product =>
                {
                    if (catalogs.TryGetValue(product.ProductCode, out var catalog))
                    {
                        product.TierName = catalog.Tier;
                        product.Tags = catalog.Tags;
                        product.Weight = catalog.Weight;
                    }
                    return product;
                })
                .Where(product => product.Tier.HasValue).ToArray();
        }

        public async Task<ProductModel[]> GetOffersAsync()
        {
            Tracer.TraceInformation("Start getting offers");

            // The activation-code check runs before the Xsp check, so an Xsp license without an
            // activation code still gets buy prices.
            if (_activeLicenseStateProvider.LicenseState == Platform.UI.Shell.Services.LicenseState.NoActivationCodeProvided)
            {
                Tracer.TraceInformation("License without activation code");

                return await GetBuyOffersAsync();
            }

            if (_activeLicenseStateProvider.IsXsp)
            {
                Tracer.TraceInformation("Load of prices stopped due to Xsp license");

                return [];
            }
            
            // Sub-accounts get buy prices, never renewal prices.
            if (_activeLicenseStateProvider.IsSubAccount)
            {
                Tracer.TraceInformation("License is subaccount");
                
                return await GetBuyOffersAsync();
            }

            Tracer.TraceInformation("Loading renew prices");
            // Every other license, including one without an activation code that is neither Xsp
            // nor a sub-account, gets renewal prices.
            return await InvokeRenewAsync(async () =>
                    {
                        var result = await _offerPricesProvider.GetRenewPricesAsync();
                        return CreateProductModels(result);
                    }
            );
        }

        /// <summary>
        /// Not async: it hands back InvokeBuyAsync's task, which may already be cancelled.
        /// </summary>
        private Task<ProductModel[]> GetBuyOffersAsync()
        {
            Tracer.TraceInformation("Start buy prices");

            return InvokeBuyAsync(async () =>
                {
                    Tracer.TraceInformation("Loading buy prices");
                    var catalogs = await GetProductCatalogAsync();

                    // Buy prices are requested only for product codes present in the catalog.
                    var result = await _offerPricesProvider.GetBuyPricesAsync(catalogs.Keys.ToArray());
                    var products = CreateProductModels(result);

                    // Keeps one offer per (catalog tier, quantity) pair across products, taken
                    // from the product with the lowest catalog weight. Example: products A (weight
                    // 1) and B (weight 2) share a tier and both offer quantity 3, so only A's
                    // quantity-3 offer survives. If B keeps no offers, B disappears, because
                    // products are rebuilt only from the surviving offers grouped by product code.
                    // The inner join also drops products missing from the catalog.
                    return products
                        .Join(catalogs, product => product.ProductCode, catalog => catalog.Key,
                            (product, catalog) => new { Product = product, Catalog = catalog })
                        .SelectMany(pair => pair.Product.Offers.Select(offer => new { Offer = offer, pair.Catalog }))
                        .GroupBy(pair => new { pair.Catalog.Value.Tier, pair.Offer.Quantity })
                        .Select(group => group.MinBy(pair => pair.Catalog.Value.Weight).Offer)
                        .GroupBy(offer => offer.ProductCode)
                        .Select(group => new ProductModel { ProductCode = group.Key, Offers = group.ToArray() })
                        .ToArray();
                }
            );
        }

        private async Task<Dictionary<uint, ProductCatalogModel>> GetProductCatalogAsync()
        {
            ProductCatalog catalogs = await _productCatalogProvider.GetProductCatalogAsync();
            // A product appears only if its code is in both the sale schedule and the registry.
            // ToDictionary throws ArgumentException if the join yields the same product code
            // twice.
            return catalogs.Acquisition.SaleSchedule.Products.Join(catalogs.ProductRegistry.Records,
                product => product.ProductCode,
                record => record.ProductCode, (product, record) => new ProductCatalogModel
                {
                    ProductCode = product.ProductCode,
                    Weight = product.Weight,
                    Tags = product.Tags.ToArray(),
                    Tier = record.Tier
                }).ToDictionary(catalog => catalog.ProductCode);
        }

        /// <summary>
        /// Запрос покупочных цен, если он разрешён
        /// </summary>
        private Task<TResult> InvokeBuyAsync<TResult>(Func<Task<TResult>> action)
        {
            // On refusal the action is never invoked. The task is returned already cancelled
            // instead of holding an empty array, so callers cannot mistake a refusal for an empty
            // price list.
            if (!_offerPricesProvider.IsOfferRequestsAllowed(RequestKind.Purchase))
            {
                Tracer.TraceInformation("Buy price loading is not available");

                return Task.FromCanceled<TResult>(new CancellationToken(true));
            }

            return action();
        }

        /// <summary>
        /// Запрос ренювальных цен, если он разрешён
        /// </summary>
        private Task<TResult> InvokeRenewAsync<TResult>(Func<Task<TResult>> action)
        {
            // Mirrors InvokeBuyAsync for renewal requests.
            if (!_offerPricesProvider.IsOfferRequestsAllowed(RequestKind.Renewal))
            {
                Tracer.TraceInformation("Renew price loading is not available");

                return Task.FromCanceled<TResult>(new CancellationToken(true));
            }

            return action();
        }

        private ProductModel[] CreateProductModels(OfferBatch batch)
        {
            // Offers with no options are skipped. Only options with a one-month term are kept,
            // then the cheapest is kept per quantity and the results are sorted by price, then
            // quantity. Example: quantity 1 at 10 and 8 plus quantity 3 at 20 gives [qty 1 at 8,
            // qty 3 at 20]. Products are ordered by their first, cheapest offer. A product whose
            // options were all filtered out has empty Offers and a null key, which sorts first.
            return batch.Offers
                .Where(offer => offer.Options.Any())
                .Select(offer => new ProductModel
                {
                    ProductCode = offer.ProductCode,
                    Offers = offer.Options
                        .Where(option => option is { TermType: TermType.Month, TermDuration: 1 })
                        .Select(option =>
                            {
                                // Only the first price entry is used. First throws
                                // InvalidOperationException if an option has no prices.
                                var price = option.Prices.First();

                                // SiteId and DisplayRules come from the batch, not the option.
                                // DiscountAllowed needs both the batch rule and a nonzero
                                // percentage.
                                return new OfferModel
                                {
                                    Id = option.Id,
                                    ProductCode = offer.ProductCode,
                                    Sku = option.Sku,
                                    TermPeriod = option.TermType,
                                    TermDuration = option.TermDuration,
                                    SiteId = batch.SiteId,
                                    Quantity = option.Quantity,
                                    MasterPartner = option.MasterPartner,
                                    Token = price.Token,
                                    FormatPriceRenewal =
                                        OfferPricesFormatter.FormatPrice(price.PriceRenewal!, batch.DisplayRules),
                                    FormatPriceStriked =
                                        OfferPricesFormatter.FormatPrice(price.PriceStriked!, batch.DisplayRules),
                                    FormatPrice = OfferPricesFormatter.FormatPrice(price.PriceProperty, batch.DisplayRules),
                                    PriceRenewal = price.PriceRenewal,
                                    PriceStriked = price.PriceStriked,
                                    Price = price.PriceProperty,
                                    DiscountAllowed = batch.DisplayRules.DiscountAllowed &&
                                                      price.DiscountPercentage != 0u,
                                    DiscountPercentage = price.DiscountPercentage,
                                    DateTo = price.DateTo,
                                    DateFrom = price.DateFrom
                                };
                            }
                        ).GroupBy(c => c.Quantity)
                        .Select(offers => offers.MinBy(d => d.Price)).OrderBy(e => e.Price).ThenBy(f => f.Quantity)
                        .ToArray()
                }).OrderBy(product => product.Offers.FirstOrDefault()?.Price).ToArray();
        }
    }
}
