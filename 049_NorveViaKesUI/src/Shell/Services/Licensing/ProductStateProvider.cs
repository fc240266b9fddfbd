/*
 * Caches the product state: it reads the state from the native provider once at construction, then
 * overwrites it from each state-change event and raises StateChanged afterwards. The handler is
 * attached only after the initial read, so the event path updates a value that InitState has
 * already had its chance to set.
 */
using System;
using NorveVia.Kes.UI.Shell.Services.Licensing;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Feedback;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kes.UI.Shell.Services.Licensing;

using EkaProductState = NorveVia.Platform.NativeInterop.Eka.Product.Facade.IProductStateProvider;
using Product = NorveVia.Platform.NativeInterop.Eka.Product;

public sealed class ProductStateProvider : IProductStateProvider
{
    private static readonly ComponentTracer Tracer = ComponentTracer.Get(nameof(Licensing));

    private readonly EkaProductState _productStateProvider;
    private readonly Product.Facade.ProductStateEventsSubscription _productStateEventsSubscription;

    public ProductStateProvider(EkaProductState productStateProvider, Product.Facade.ProductStateEventsSubscription productStateEventsSubscription)
    {
        _productStateProvider = Guard.EnsureArgumentIsNotNull(productStateProvider, nameof(productStateProvider));
        _productStateEventsSubscription = Guard.EnsureArgumentIsNotNull(productStateEventsSubscription, nameof(productStateEventsSubscription));
        InitState();
        _productStateEventsSubscription.OnStateChangedEvent += OnStateChanged;
    }

    /// <summary>
    /// Starts with an empty delegate, so Invoke needs no null check even when nothing has
    /// subscribed.
    /// </summary>
    public event Action StateChanged = delegate { };

    public Product.State ProductState { get; private set; }

    private void InitState()
    {
        var state = Product.State.Unknown;
        ResultCode res = _productStateProvider.GetState(ref state);
        // On failure ProductState keeps its default value until the first state-change event
        // arrives.
        if (res == ResultCode.sOk)
        {
            Tracer.TraceInformation($"Product state initialized: [{ProductState} -> {state}]");
            ProductState = state;
        }
        else
        {
            Tracer.TraceError($"Failed to initialize product state: [{res}]");
        }
    }

    private void OnStateChanged(Product.State state, Product.Icon icon)
    {
        Tracer.TraceInformation($"Product state changed: [{ProductState} -> {state}]");
        // Assigned before StateChanged fires, so handlers that read ProductState see the new
        // value.
        ProductState = state;
        StateChanged.Invoke();
    }
}
