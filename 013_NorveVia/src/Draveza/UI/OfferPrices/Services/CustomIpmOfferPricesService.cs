/*
 * Fetches renewal or purchase price offers from an OfferPricesProvider and flattens the returned
 * OfferBatch into CustomIpmProductModel arrays, one per offer, each holding one
 * CustomIpmOfferModel per option. Both public request methods go through InvokeAsync, which checks
 * whether IPM purchase requests are allowed before calling the provider, and then map the batch
 * with CreateProductModels.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Extensions;
using NorveVia.Kis.UI.OfferPrices.Models;
using NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.OfferPrices.Services;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.OfferPrices.Services;

public sealed class CustomIpmOfferPricesService : BaseLogic
{
    private readonly OfferPricesProvider _offerPricesProvider;

    public CustomIpmOfferPricesService(OfferPricesProvider offerPricesProvider) : base(CoreTraceComponents.OfferPrices)
    {
        _offerPricesProvider = offerPricesProvider;
    }

    /// <summary>
    /// The renewal query is built only from the model's ActVerdict, Soe, Country and SiteId values.
    /// </summary>
    public Task<CustomIpmProductModel[]> RequestRenewPricesAsync(RenewPricesModel model)
    {
        return InvokeAsync(async () =>
        {
            var result = await _offerPricesProvider.GetRenewPricesAsync(
                model.ActVerdict,
                model.Soe,
                model.Country,
                model.SiteId);
                
            return CreateProductModels(result);
        });
    }
    
    /// <summary>
    /// The product codes, estore, country and site id come from the model, and the three null
    /// arguments are passed to the provider as they stand.
    /// </summary>
    public Task<CustomIpmProductModel[]> RequestBuyPricesAsync(BuyPricesModel model)
    {
        return InvokeAsync(async () =>
        {
            var result = await _offerPricesProvider.GetBuyPricesAsync(
                model.ProductCodes,
                null,
                null,
                null,
                model.Estore,
                model.Country,
                model.SiteId);
            
            return CreateProductModels(result);
        });
    }

    /// <summary>
    /// When requests of kind IpmPurchase are not allowed, the action is never invoked, so the
    /// provider is not called. The caller instead gets an already-cancelled task, and awaiting it
    /// throws TaskCanceledException rather than returning an empty array.
    /// </summary>
    private Task<TResult> InvokeAsync<TResult>(Func<Task<TResult>> action)
    {
        if (!_offerPricesProvider.IsOfferRequestsAllowed(RequestKind.IpmPurchase))
        {
            Tracer.TraceInformation("IPM price loading is not available");
            return Task.FromCanceled<TResult>(new CancellationToken(true));
        }

        return action();
    }

    /// <summary>
    /// SiteId and DiscountAllowed come from the batch, so every option model in one batch shares
    /// them, while IsProvided is shared by all options of the same offer.
    /// </summary>
    private CustomIpmProductModel[] CreateProductModels(OfferBatch batch)
    {
        return batch.Offers.Select(offer => new CustomIpmProductModel
        {
            ProductCode = offer.ProductCode,
            Offers = offer.Options.Select(option =>
            {
                var offerModel = new CustomIpmOfferModel
                {
                    Id = option.Id,
                    Sku = option.Sku,
                    TermPeriod = option.TermType,
                    TermDuration = option.TermDuration,
                    SiteId = batch.SiteId,
                    Quantity = option.Quantity,
                    MasterPartner = option.MasterPartner,
                    DiscountAllowed = batch.DisplayRules.DiscountAllowed,
                    IsProvided = offer.IsProvided
                };

                // Only the first price of an option is used. With no prices, Token, the formatted
                // prices, discount and dates keep their default values.
                var price = option.Prices.FirstOrDefault();
                if (price != null)
                {
                    offerModel.Token = price.Token;
                    offerModel.FormatPriceRenewal = OfferPricesFormatter.FormatPrice(price.PriceRenewal, batch.DisplayRules);
                    offerModel.FormatPriceStriked = OfferPricesFormatter.FormatPrice(price.PriceStriked, batch.DisplayRules);
                    offerModel.FormatPrice = OfferPricesFormatter.FormatPrice(price.PriceProperty, batch.DisplayRules);
                    offerModel.DiscountPercentage = price.DiscountPercentage;
                    // HaveDiscount comes from the percentage and not from the batch's
                    // DiscountAllowed flag: for example, 15 gives true and 0 gives false.
                    offerModel.HaveDiscount = price.DiscountPercentage != 0;
                    offerModel.DateTo = price.DateTo;
                    offerModel.DateFrom = price.DateFrom;
                }

                return offerModel;
            }).ToArray()
        }).ToArray();
    }
}
