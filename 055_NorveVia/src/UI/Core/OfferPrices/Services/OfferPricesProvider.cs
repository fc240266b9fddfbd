/*
 * Turns the native acquisition-offer provider's callback API into Tasks for renewal and purchase
 * prices. Each public request method passes a lambda to GetOfferPricesAsync, which starts the
 * native request with the lambda's callback. GetOfferPricesAsync then queues work on
 * _exclusiveOfferPricesExecutor. That work sends the request and blocks its thread until the
 * callback completes a TaskCompletionSource. An error code from the native side ends the task as
 * canceled, a batch ends it with that batch, and an exception thrown while sending faults it.
 */
namespace NorveVia.UI.Core.OfferPrices.Services
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2;
    using NorveVia.UI.Core.Extensions;
    using NorveVia.UI.Framework.Eka.Async;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using NorveVia.UI.Framework.Extensions.Exceptions;
    using NorveVia.UI.Framework.Extensions.Enumerables;
    using NorveVia.UI.Framework.Extensions.Objects;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Framework.Threading.Executing;

    /// <summary>
    /// Провайдер для получения цен по запросу
    /// </summary>
    public sealed class OfferPricesProvider : BaseLogic
    {
        #region Constructor

        /// <summary>
        /// Конструктор OfferPricesProvider
        /// </summary>
        /// <param name="acquisitionOfferProvider">Поставщик цен</param>
        public OfferPricesProvider(IAcquisitionOfferProvider acquisitionOfferProvider)
            : base(Core.Log.CoreTraceComponents.OfferPrices)
        {
            // Throws at construction if no provider is given, so later calls can use the field
            // without checks.
            _acquisitionOfferProvider = acquisitionOfferProvider.EnsureArgumentIsNotNull();
        }

        #endregion

        #region Methods: public

        /// <summary>
        /// Предоставить поставщик предложений прибыл запрос предложения типа requestKind
        /// </summary>
        /// <param name="requestKind"> Запрашиваемый тип предложения </param>
        /// <returns> true - направьте запрос, False - не отправляйте запрос </returns>
        public bool IsOfferRequestsAllowed(RequestKind requestKind)
        {
            // The answer comes straight from the native provider and is traced before it is
            // returned.
            var result = _acquisitionOfferProvider.AreOfferRequestsAllowed(requestKind);
            Tracer.TraceInformation($"{requestKind} requests offer allowed = {result}");
            return result;
        }

        /// <summary>
        /// Получить цены из предложения продления
        /// </summary>
        /// <param name="targetTier">тип подписки, на который делается предложение</param>
        /// <param name="soe">продление по SOE</param>
        /// <param name="country">country</param>
        /// <param name="siteId">site Id</param>
        public Task<OfferBatch> GetRenewPricesAsync(string targetTier = null, bool? soe = null, string country = null, string siteId = null)
        {
            return GetOfferPricesAsync((callback) =>
            {
                // A null soe is sent as false.
                var s = soe.GetValueOrDefault();
                Tracer.TraceInformation($"Request renewal offer. targetTier: {targetTier}, soe: {s}, county: {country}, siteId: {siteId}");
                return _acquisitionOfferProvider.RequestRenewalOffer(
                    targetTier,
                    s,
                    country,
                    siteId,
                    callback);
            });
        }

        /// <summary>
        /// Получить цены покупки
        /// </summary>
        /// <param name="productCodes">коды приобретаемых продуктов</param>
        /// <param name="applicationType">application type of the queried service. Optional</param>
        /// <param name="region">region from the preferences. Optional</param>
        /// <param name="language">language from the preferences. Optional</param>
        /// <param name="estore">estore from the preferences. Optional</param>
        /// <param name="country">country</param>
        /// <param name="siteId">site Id</param>
        public Task<OfferBatch> GetBuyPricesAsync(uint[] productCodes, string applicationType = null, string region = null,
                                                                string language = null,string estore = null,
                                                                string country = null, string siteId = null)
        {
            // A null or empty code list never reaches the native side. The caller gets an
            // already-canceled task, so awaiting it throws a cancellation exception instead of
            // returning an empty batch.
            if (productCodes == null || CollectionExtension.IsEmpty(productCodes))
            {
                Tracer.TraceInformation("The product code list null or empty. At least one element is required to complete the request.");
                return Task.FromCanceled<OfferBatch>(new System.Threading.CancellationToken(true));
            }

            return GetOfferPricesAsync((callback) =>
            {
                Tracer.TraceInformation($"Request purchase offer. productCodes: {productCodes.Dump()}, applicationType: {applicationType}, region: {region}, " +
                                    $"language: {language}, estore: {estore}, country: {country}, siteId: {siteId}");
                // applicationType, region and language are wrapped with Option.FromReference,
                // while estore, country and siteId are passed as plain strings.
                return _acquisitionOfferProvider.RequestPurchaseOffer(productCodes, Option.FromReference(applicationType),
                        Option.FromReference(region), Option.FromReference(language), estore, country, siteId, callback);
            });
        }

        #endregion

        #region Methods: private

        private Task<OfferBatch> GetOfferPricesAsync(Func<OfferRequestCallback, ICancellable > requestOffers)
        {
            // Each completion uses TrySet*, so whichever of callback or catch runs second does not
            // throw on the completed source.
            var tcs = new TaskCompletionSource<OfferBatch>();
            // The lambda below blocks until the callback fires, so the executor thread it runs on
            // stays occupied for the whole request.
            _exclusiveOfferPricesExecutor.ExecuteAsync(() =>
            {
                try
                {
                    // The ICancellable that the request returns is discarded, so a started request
                    // cannot be cancelled from here.
                    requestOffers(new OfferRequestCallback(
                        (resultCode) =>
                        {
                            Tracer.TraceInformation($"Request for offer returned an error {resultCode}");
                            // The native result code is only traced. Callers see a plain
                            // cancellation with no code.
                            tcs.TrySetCanceled();
                        },
                        (batch) =>
                        {
                            Tracer.TraceInformation("Request for offer completed success. Offer batch: " + batch.Dump());
                            // Offers marked as not provided are only listed in the trace. The
                            // whole batch, including them, is still returned.
                            var offers = batch.Offers.Where(offer => !offer.IsProvided).ToArray();
                            if (offers.Any())
                            {
                                Tracer.TraceInformation($"Some offers were not loaded. ProductCodes: " + string.Join(", ", offers.Select(offer => offer.ProductCode)));
                            }
                            tcs.TrySetResult(batch);
                        }));

                    Tracer.TraceInformation("Remouting request offers execution completed");
                    // ReSharper disable once PossibleNullReferenceException
                    tcs.Task.GetAwaiter().GetResult();
                    Tracer.TraceInformation("Remouting request offers execution callback received");
                }
                catch (Exception ex)
                {
                    ex.TraceException("Exception when loading offers");
                    // An exception from requestOffers before any callback faults the returned
                    // task.
                    tcs.TrySetException(ex);
                }
            });

            // The task is returned at once, possibly before the queued work has even started.
            return tcs.Task;
        }

        #endregion

        #region Inner types

        /// <summary>
        /// Forwards the native IOfferRequestCallback notifications to the two delegates and returns
        /// true from both.
        /// </summary>
        private sealed class OfferRequestCallback : IOfferRequestCallback
        {
            private readonly Action<int> _errorAction;
            private readonly Action<OfferBatch> _successAction;

            public OfferRequestCallback(Action<int> errorAction, Action<OfferBatch> successAction)
            {
                _errorAction = errorAction;
                _successAction = successAction;
            }

            #region Methods: public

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

            #endregion

            public T QueryInterface<T>()
            {
                // Interface querying is not offered by this callback and always throws.
                throw new NotSupportedException();
            }

            public void Dispose()
            {
            }
        }

        #endregion

        #region Private: fields

        private readonly IAcquisitionOfferProvider _acquisitionOfferProvider;
        /// <summary>
        /// The executor is created with an argument of 1.
        /// </summary>
        private readonly LimitedThreadPoolExecutor _exclusiveOfferPricesExecutor = new(1);

        #endregion
    }
}
