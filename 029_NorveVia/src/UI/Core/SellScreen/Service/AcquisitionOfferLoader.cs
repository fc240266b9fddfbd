/*
 * Loads sell-screen product data and acquisition offers from a native offer provider and turns
 * them into UI models. Product info is fetched and mapped synchronously. An offer request hands
 * the provider a callback object whose two outcomes complete a TaskCompletionSource. Only the
 * latest request's handle is kept: starting a new one cancels the previous handle under a lock,
 * and Cancel does the same and then clears it. Each returned offer is joined back to its requested
 * SKU model to get tier and term, and its first price is formatted with the batch's display rules.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Eka;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.SellScreen.Models;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Extensions.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.SellScreen.Service
{
    /// <summary>
    /// Loads available products and acquisition offers via native interop provider
    /// </summary>
    public sealed class AcquisitionOfferLoader
    {
        /// <summary>
        /// Guards _offerRequestCancellable, which both the request path and Cancel read and
        /// replace.
        /// </summary>
        private readonly object _offerRequestLock = new object();
        /// <summary>
        /// Handle of the most recently started request. It is null before the first request and
        /// after Cancel, and the callbacks never clear it.
        /// </summary>
        private ICancellable _offerRequestCancellable;

        /// <summary>
        /// Provider interface for retrieving acquisition offers
        /// </summary>
        private readonly IAcquisitionOfferProvider _acquisitionOfferProvider;

        /// <summary>
        /// Component tracer for debugging and logging
        /// </summary>
        private readonly ComponentTracer _tracer;

        /// <summary>
        /// Initializes a new instance of the <see cref="AcquisitionOfferLoader"/> class
        /// </summary>
        /// <param name="acquisitionOfferProvider">Provider for acquisition offers</param>
        public AcquisitionOfferLoader(IAcquisitionOfferProvider acquisitionOfferProvider)
        {
            _acquisitionOfferProvider = Guard.EnsureArgumentIsNotNull(acquisitionOfferProvider);
            _tracer = ComponentTracer.Get(CoreTraceComponents.SellScreen, this);
        }

        /// <summary>
        /// Gets all available product information from the provider
        /// </summary>
        /// <returns>Array of available products</returns>
        public AcquisitionSkuModel[] GetAvailableProductInfos()
        {
            // Term is converted to the UI TermPeriod enum, and Tier is copied as is. ToArray makes
            // the logged array the same one that is returned.
            var result = _acquisitionOfferProvider
              .GetAvailableProductInfos()
              .Select(
                productInfo => new AcquisitionSkuModel()
                {
                    Sku = productInfo.Sku,
                    TierName = productInfo.Tier,
                    DeviceCount = productInfo.DeviceCount,
                    ExternalPartner = productInfo.ExternalPartner,
                    TermPeriod = productInfo.Term.Cast<TermPeriod>()
                })
              .ToArray();

            _tracer.TraceInformation($"Load product info: {result.Dump()}");
            return result;
        }

        /// <summary>
        /// Requests acquisition offers for specified SKUs with additional parameters
        /// </summary>
        /// <param name="productsInfo">Array of product SKU models</param>
        /// <param name="region">Region code</param>
        /// <param name="language">Language code</param>
        /// <param name="currency">Currency code</param>
        /// <param name="estore">E-store identifier</param>
        /// <returns>Task containing array of acquisition offers</returns>
        public Task<AcquisitionOffer[]> RequestOfferWithParamsAsync(AcquisitionSkuModel[] productsInfo, string region, string language, string currency, string estore)
        {
            // If any of the four strings is null or empty, the provider is never called and an
            // already-canceled task is returned. Awaiting it throws TaskCanceledException.
            if (string.IsNullOrEmpty(region)
                || string.IsNullOrEmpty(language)
                || string.IsNullOrEmpty(currency)
                || string.IsNullOrEmpty(estore))
            {
                _tracer.TraceInformation($"Request offer with params called with null or empty parameters. Region: '{region}', Language: '{language}', Currency: '{currency}', Estore: '{estore}'");
                return Task.FromCanceled<AcquisitionOffer[]>(new System.Threading.CancellationToken(true));
            }

            // The lambda captures the four request parameters. The core method supplies the SKU
            // list and the callback, so the cancel and convert logic is shared with any other
            // request variant.
            return RequestOfferCoreAsync(productsInfo, (skus, callback) => _acquisitionOfferProvider.RequestOfferWithParams(skus, region, language, currency, estore, callback));
        }

        private Task<AcquisitionOffer[]> RequestOfferCoreAsync(AcquisitionSkuModel[] productsInfo, Func<List<string>, OfferRequestCallback, ICancellable> requestOffer)
        {
            // A null or empty array returns a canceled task without touching the current request,
            // so an earlier request keeps running.
            if (productsInfo == null || productsInfo.IsEmpty())
            {
                _tracer.TraceInformation("The sku list null or empty. At least one element is required to complete the request.");
                return Task.FromCanceled<AcquisitionOffer[]>(new System.Threading.CancellationToken(true));
            }

            // Completion always uses the Try* methods, so whichever outcome arrives first wins and
            // any later result is ignored instead of throwing.
            var tcs = new TaskCompletionSource<AcquisitionOffer[]>();
            try
            {
                var productInfoSkus = productsInfo.Select(info => info.Sku).ToList();
                lock (_offerRequestLock)
                {
                    // The previous task is not completed here. It settles only if its own callback
                    // is invoked.
                    _offerRequestCancellable?.Cancel();
                    // The old handle is cancelled and the new one is stored inside the same lock,
                    // so Cancel cannot run between the two steps.
                    _offerRequestCancellable = requestOffer(productInfoSkus, new OfferRequestCallback(resultCode =>
                    {
                        // An error code ends in a canceled task, not a faulted one, so the code is
                        // visible only in this log.
                        _tracer.TraceInformation($"Request for offer returned an error {resultCode}");
                        tcs.TrySetCanceled();
                    }, offerBatch =>
                    {
                        try
                        {
                            _tracer.TraceInformation($"Request for offer completed success. Offer batch: {offerBatch.Dump()}");
                            // A single offer that was not provided discards the whole batch. For
                            // example, with three SKUs and one missing, the caller gets a canceled
                            // task and no offers.
                            var offersNotLoaded = offerBatch.Offers.Where(offer => !offer.IsProvided).ToArray();
                            if (offersNotLoaded.Any())
                            {
                                _tracer.TraceInformation($"Some offers were not loaded. Skus: {string.Join(", ", offersNotLoaded.Select(offer => offer.Sku))}");
                                tcs.TrySetCanceled();
                                return;
                            }

                            var offers = offerBatch
                              .Offers
                              .Select(offer =>
                              {
                                  // If SKUs are duplicated, the first matching model wins. An
                                  // offer SKU with no matching model raises an exception, either
                                  // from the guard or from reading TierName, and the catch below
                                  // turns it into a faulted task.
                                  var productInfo = productsInfo.FirstOrDefault(info => info.Sku == offer.Sku);
                                  Guard.IsNotNull(productInfo, $"Product info not found for sku: {offer.Sku}");

                                  // Only the first price is used. An empty Prices list makes First
                                  // throw, which faults the task.
                                  var price = offer.Prices.First();
                                  // TierName is lowercased, and HaveDiscount is true for any
                                  // nonzero percentage. All three prices use the batch's shared
                                  // display rules.
                                  return new AcquisitionOffer()
                                  {
                                      Id = offer.Id,
                                      Sku = offer.Sku,
                                      TierName = productInfo.TierName.ToLower(),
                                      TermPeriod = productInfo.TermPeriod,
                                      Quantity = offer.Quantity,
                                      IsProvided = offer.IsProvided,
                                      MasterPartner = offer.MasterPartner,
                                      Token = price.Token,
                                      DiscountPercentage = price.DiscountPercentage,
                                      FormatPriceRenewal = AcquisitionOfferPriceFormatter.FormatPrice(price.PriceRenewal, offerBatch.DisplayRules),
                                      FormatPriceStriked = AcquisitionOfferPriceFormatter.FormatPrice(price.PriceStriked, offerBatch.DisplayRules),
                                      FormatPrice = AcquisitionOfferPriceFormatter.FormatPrice(price.PriceProperty, offerBatch.DisplayRules),
                                      DiscountAllowed = offerBatch.DisplayRules.DiscountAllowed,
                                      HaveDiscount = price.DiscountPercentage != 0,
                                      DateTo = price.DateTo,
                                      DateFrom = price.DateFrom,
                                  };
                              })
                              .ToArray();

                            // ToArray runs the mapping inside the try, so conversion errors reach
                            // the catch rather than escaping from a deferred enumeration.
                            tcs.TrySetResult(offers);
                        }
                        catch (Exception exception)
                        {
                            exception.TraceExceptionSuppressed($"Error processing offers: {exception.Message}");
                            // A processing failure faults the task, unlike provider errors and
                            // missing offers, which cancel it.
                            tcs.TrySetException(exception);
                        }
                    }));
                }
            }
            catch (Exception exception)
            {
                // Covers failures while building the SKU list, cancelling the old handle or
                // starting the request. If starting the request throws, the field still holds the
                // old, already-cancelled handle.
                exception.TraceExceptionSuppressed($"An unexpected error occurred while executing the request: {exception.Message}");
                tcs.TrySetException(exception);
            }

            // The task may already be complete if the provider invoked the callback before
            // returning.
            return tcs.Task;
        }

        /// <summary>
        ///  Cancel the current request if it is executing
        /// </summary>
        public void Cancel()
        {
            // Clearing the handle makes a repeated Cancel a no-op. The pending task is not
            // completed here and stays pending unless the provider invokes a callback.
            lock (_offerRequestLock)
            {
                _offerRequestCancellable?.Cancel();
                _offerRequestCancellable = null;
            }
        }

        /// <summary>
        /// Adapts the native callback interface to two delegates, one for the error code and one
        /// for the offer batch.
        /// </summary>
        private sealed class OfferRequestCallback : IOfferRequestCallback, IUnknownInterface
        {
            private readonly Action<int> _errorAction;
            private readonly Action<OfferBatch> _successAction;

            public OfferRequestCallback(Action<int> errorAction, Action<OfferBatch> successAction)
            {
                _errorAction = errorAction;
                _successAction = successAction;
            }

            public bool OnError(int resultCode)
            {
                _errorAction(resultCode);
                // Returns true whatever the action did.
                return true;
            }

            public bool OnSuccess(OfferBatch offerBatch)
            {
                _successAction(offerBatch);
                return true;
            }

            public T QueryInterface<T>()
            {
                throw new NotSupportedException();
            }

            public void Dispose()
            {
            }
        }
    }
}
