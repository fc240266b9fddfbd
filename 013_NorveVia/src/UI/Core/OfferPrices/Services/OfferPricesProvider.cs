/*
 * Turns the native acquisition offer provider's callback-based renewal and purchase requests into
 * Tasks. Each request is queued on an executor limited to one job. The job issues the native call
 * and then blocks until the callback completes the shared TaskCompletionSource, so requests run
 * strictly one after another. An error code cancels the task, a batch completes it, and an
 * exception thrown while issuing the request faults it.
 */
using System;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Exceptions;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using System.Threading.Tasks;

namespace NorveVia.UI.Core.OfferPrices.Services
{
    public sealed class OfferPricesProvider : BaseLogic
    {
        private readonly IAcquisitionOfferProvider _acquisitionOfferProvider;
        /// <summary>
        /// Limited to 1 so that, with each job blocking on its own callback, the next queued
        /// request starts only after the previous one has finished.
        /// </summary>
        private readonly LimitedThreadPoolExecutor _exclusiveOfferPricesExecutor = new LimitedThreadPoolExecutor(1);

        public OfferPricesProvider(IAcquisitionOfferProvider acquisitionOfferProvider)
            : base(CoreTraceComponents.OfferPrices)
        {
            _acquisitionOfferProvider = Guard.EnsureArgumentIsNotNull(acquisitionOfferProvider);
        }

        /// <summary>
        /// Passes the native answer through unchanged and only adds a trace line.
        /// </summary>
        public bool IsOfferRequestsAllowed(RequestKind requestKind)
        {
            var requestsAllowed = _acquisitionOfferProvider.AreOfferRequestsAllowed(requestKind);
            Tracer.TraceInformation($"{requestKind} requests offer allowed = {requestsAllowed}");
            return requestsAllowed;
        }

        public Task<OfferBatch> GetRenewPricesAsync(string targetTier = null, bool? soe = null, string country = null, string siteId = null)
        {
            return GetOfferPricesAsync(callback =>
            {
                // Null and false both become false before reaching the native call.
                bool soeBoolValue = soe is true;
                Tracer.TraceInformation($"Request renewal offer. targetTier: {targetTier}, soe: {soeBoolValue}, county: {country}, siteId: {siteId}");
                return _acquisitionOfferProvider.RequestRenewalOffer(targetTier, soeBoolValue, country, siteId, callback);
            });
        }

        public Task<OfferBatch> GetBuyPricesAsync(uint[] productCodes, string applicationType = null, string region = null,
           string language = null, string estore = null, string country = null, string siteId = null)
        {
            // With no product codes the native provider is never called. The caller gets an
            // already-canceled task, so awaiting it throws TaskCanceledException.
            if (productCodes == null || CollectionExtension.IsEmpty(productCodes))
            {
                Tracer.TraceInformation("The product code list null or empty. At least one element is required to complete the request.");
                return Task.FromCanceled<OfferBatch>(new System.Threading.CancellationToken(true));
            }

            return GetOfferPricesAsync(callback =>
            {
                Tracer.TraceInformation($"Request purchase offer. productCodes: {productCodes.Dump()}, applicationType: {applicationType}, region: {region}, " +
                    $"language: {language}, estore: {estore}, country: {country}, siteId: {siteId}");
                // Application type, region and language are wrapped as optional values. The
                // estore, country and site id are passed as plain strings, possibly null.
                return _acquisitionOfferProvider.RequestPurchaseOffer(productCodes,
                    Option.FromReference(applicationType),
                    Option.FromReference(region),
                    Option.FromReference(language),
                    estore,
                    country,
                    siteId,
                    callback);
            });
        }

        /// <summary>
        /// Takes a function that starts a native request with the given callback. It returns a task
        /// that completes from inside that callback, not when the function returns.
        /// </summary>
        private Task<OfferBatch> GetOfferPricesAsync(Func<OfferRequestCallback, ICancellable> requestOffers)
        {
            var tcs = new TaskCompletionSource<OfferBatch>();
            _exclusiveOfferPricesExecutor.ExecuteAsync(() =>
            {
                try
                {
                    // The ICancellable returned by the native request is not kept or used
                    // afterwards.
                    ICancellable cancellable = requestOffers(new OfferRequestCallback
                    (errorAction: resultCode =>
                    {
                        Tracer.TraceInformation($"Request for offer returned an error {resultCode}");
                        // A native error code surfaces as cancellation, not as an exception, and
                        // the code itself appears only in the trace.
                        tcs.TrySetCanceled();
                    },
                    successAction: batch =>
                    {
                        Tracer.TraceInformation($"Request for offer completed success. Offer batch: {batch.Dump()}");
                        // Offers without data stay in the returned batch; they are only listed in
                        // the trace.
                        Offer[] noDataOffers = batch.Offers.Where(offer => !offer.IsProvided).ToArray();
                        if (noDataOffers.Any())
                        {
                            Tracer.TraceInformation($"Some offers were not loaded. ProductCodes: {string.Join(", ", noDataOffers.Select(offer => offer.ProductCode))}");
                        }
                        tcs.TrySetResult(batch);
                    }));
                    Tracer.TraceInformation("Remouting request offers execution completed");
                    // Holds the executor's single slot until a callback arrives. On the error path
                    // this rethrows TaskCanceledException, which the catch below only traces,
                    // because TrySetException does nothing once the task is canceled.
                    tcs.Task.GetAwaiter().GetResult();
                    Tracer.TraceInformation("Remouting request offers execution callback received");
                }
                catch (Exception e)
                {
                    e.TraceException("Exception when loading offers");
                    tcs.TrySetException(e);
                }
            });
            return tcs.Task;
        }

        /// <summary>
        /// Adapts the two delegates to the native callback interface; both handlers report true
        /// after running.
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
                return true;
            }

            public bool OnSuccess(OfferBatch offerBatch)
            {
                _successAction(offerBatch);
                return true;
            }

            /// <summary>
            /// QueryInterface always throws, and Dispose releases nothing.
            /// </summary>
            public T QueryInterface<T>() => throw new NotSupportedException();
            public void Dispose() { }
        }

    }
}
