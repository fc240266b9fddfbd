/*
 * Wraps the native callback-based product catalog request in a Task. Each request runs on an
 * executor built with a limit of 1. Its worker issues the native call and then blocks until a
 * callback completes the shared TaskCompletionSource, so a queued request waits for the previous
 * one to finish. The returned task ends with the catalog, as canceled on a native error code, or
 * with any exception thrown while requesting.
 */
using System;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Eka.Ksde.AcquisitionOffer.V2.ProductCat;
using NorveVia.Platform.NativeInterop.Eka.Garratra.AcquisitionOffer.V2.ProductCat;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Extensions.Exceptions;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Ksde.UI.OfferPrices.Services;

/// <summary>
/// Loads product catalog from native layer.
/// </summary>
public sealed class ProductCatalogProvider : BaseLogic
{
    public ProductCatalogProvider(IProductCatalogProvider productCatalogProvider)
    {
        _productCatalogProvider = Guard.EnsureArgumentIsNotNull(productCatalogProvider);
    }

    /// <summary>
    /// Returns the task at once; the executor call is not awaited, so results and failures reach
    /// callers only through tcs.
    /// </summary>
    public Task<ProductCatalog> GetProductCatalogAsync()
    {
        var tcs = new TaskCompletionSource<ProductCatalog>();
        _exclusiveCatalogExecutor.ExecuteAsync(() =>
        {
            try
            {
                _productCatalogProvider.RequestProductCatalog(new CatalogRequestCallback(
                    resultCode =>
                    {
                        Tracer.TraceInformation($"Request for catalog returned an error {resultCode}");
                        // The native result code is only traced; awaiting callers see a
                        // cancellation instead.
                        tcs.TrySetCanceled();
                    },
                    catalog =>
                    {
                        Tracer.TraceInformation($"Request for catalog completed success. Offer batch: {catalog.Dump()}");
                        tcs.TrySetResult(catalog);
                    }));

                Tracer.TraceInformation("Remouting product catalog execution completed");

                // Keeps the worker busy until a callback fires. For example, after OnError,
                // GetResult throws TaskCanceledException; the catch traces it, and TrySetException
                // has no effect because the task is already complete.
                tcs.Task.GetAwaiter().GetResult();

                Tracer.TraceInformation("Remouting product catalog execution callback received");
            }
            catch (Exception e)
            {
                e.TraceException("Exception when loading product catalogs");
                tcs.TrySetException(e);
            }
        });
        return tcs.Task;
    }

    private sealed class CatalogRequestCallback : ICatalogRequestCallback, IUnknownInterface
    {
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

        public T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        private readonly Action<int> _errorAction;
        private readonly Action<ProductCatalog> _successAction;
    }

    private readonly IProductCatalogProvider _productCatalogProvider;
    /// <summary>
    /// One instance shared by every call on this provider, created with a limit of 1.
    /// </summary>
    private readonly LimitedThreadPoolExecutor _exclusiveCatalogExecutor = new(1);
}
