/*
 * Keeps a cached array of product states. Each refresh reads state names from the reader, logs
 * them, keeps only the names that match a ProductState member, and then raises
 * ProductStateChanged. A refresh runs once in the constructor, on every shell ProductStateChanged
 * event and on each RaiseOnProductStateChanged call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProductStates;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.Services;

public sealed class ProductStatesProvider
{
    private readonly IProductStateReader _productStatesProvider;

    public ProductStatesProvider(IProductStateReader productStatesProvider, ShellEvents productEvents)
    {
        Guard.ArgumentIsNotNull(productStatesProvider, null, nameof(productStatesProvider));
        Guard.ArgumentIsNotNull(productEvents, null, nameof(productEvents));
        _productStatesProvider = productStatesProvider;
        productEvents.ProductStateChanged += (o, a) => OnProductStateChanged();
        // This first refresh fills ProductStates before the constructor returns, so readers never
        // see it unset; handlers attached afterwards miss this event.
        OnProductStateChanged();
    }

    public event EventHandler ProductStateChanged = EmptyDelegate.For<EventHandler>();

    public ProductState[] ProductStates { get; private set; }

    public bool IsProductStateSet(ProductState state)
    {
        // Scans the array cached by the last refresh, so a state reported since then counts only
        // after another refresh.
        return ProductStates.Contains(state);
    }

    public void RaiseOnProductStateChanged()
    {
        OnProductStateChanged();
    }

    private void OnProductStateChanged()
    {
        IList<string> stringStates = new List<string>();
        _productStatesProvider.GetStatesSet(ref stringStates);

        Trace.TraceInformation($"Product states: {string.Join(", ", stringStates)}");

        // Unknown names are dropped, so reading "X" and "Y" when only "X" names a member yields
        // one element. Repeated names stay repeated.
        ProductStates = stringStates
            .Where(AllStates.ContainsKey)
            .Select(s => AllStates[s])
            .ToArray();

        ProductStateChanged(this, EventArgs.Empty);
    }

    /// <summary>
    /// Keys are the member names from ToString, and the default comparer makes matching
    /// case-sensitive.
    /// </summary>
    private static readonly Dictionary<string, ProductState> AllStates =
        EnumOperations.GetMembers<ProductState>().ToDictionary(s => s.ToString());

    private static readonly ComponentTracer Trace = ComponentTracer.Get("Licensing");
}
