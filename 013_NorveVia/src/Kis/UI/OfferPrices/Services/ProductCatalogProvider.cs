/*
 * Wraps the callback-based catalog request in a Task and runs each request on a one-at-a-time
 * executor. The worker issues the request, then blocks until a callback completes the shared
 * TaskCompletionSource, so queued requests start only after the previous one has answered. An
 * error callback cancels the task, success sets the catalog, and a thrown exception faults it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.ProductCat;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Extensions.Exceptions;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kis.UI.OfferPrices.Services;

public sealed class ProductCatalogProvider : BaseLogic
{
    private readonly IProductCatalogProvider _productCatalogProvider;
    /// <summary>
    /// With a concurrency of one, a second call waits in the executor until the first request's
    /// callback arrives.
    /// </summary>
    private readonly LimitedThreadPoolExecutor _exclusiveCatalogExecutor =
        new LimitedThreadPoolExecutor(maximumConcurrency: 1);

    public ProductCatalogProvider(IProductCatalogProvider productCatalogProvider)
        : base(CoreTraceComponents.OfferPrices)
    {
        _productCatalogProvider = productCatalogProvider.EnsureArgumentIsNotNull();
    }

    public Task<ProductCatalog> GetProductCatalogAsync()
    {
        Tracer.TraceInformation("Get product catalog");
        // Both callbacks and the worker share this source. The TrySet calls let the first outcome
        // win and ignore any later ones.
        var tcs = new TaskCompletionSource<ProductCatalog>();
        _exclusiveCatalogExecutor.ExecuteAsync(() =>
        {
            try
            {
                _productCatalogProvider.RequestProductCatalog(new CatalogRequestCallback(
                    resultCode =>
                    {
                        Tracer.TraceInformation($"Request for catalog returned an error {resultCode}");
                        // An error code reaches callers only as a canceled task; the code itself
                        // appears only in the trace.
                        tcs.TrySetCanceled();
                    },
                    catalog =>
                    {
                        Tracer.TraceInformation($"Request for catalog completed success. " +
                            $"Offer batch: {catalog.Dump()}");
                        tcs.TrySetResult(catalog);
                    }));
                Tracer.TraceInformation("Remouting product catalog execution completed");
                // Blocks the single worker until a callback sets the task. On the error path this
                // throws a cancellation exception, which the catch logs; its TrySetException then
                // has no effect because the task is already canceled.
                tcs.Task.GetAwaiter().GetResult();
                Tracer.TraceInformation("Remouting product catalog execution callback received");
            }
            catch (Exception exception)
            {
                exception.TraceException("Exception when loading product catalogs");
                tcs.TrySetException(exception);
            }
        });

        return tcs.Task;
    }

    private sealed class CatalogRequestCallback : ICatalogRequestCallback
    {
        private readonly Action<int> _errorAction;
        private readonly Action<ProductCatalog> _successAction;

        public CatalogRequestCallback(Action<int> errorAction, Action<ProductCatalog> successAction)
        {
            _errorAction = errorAction;
            _successAction = successAction;
        }

        public bool OnError(int resultCode)
        {
            _errorAction(resultCode);
            return true;
        }

        public bool OnSuccess(ProductCatalog catalog)
        {
            _successAction(catalog);
            return true;
        }

        public T QueryInterface<T>() => throw new NotSupportedException();
    }
}
