/*
 * Supplies a promo command provider for a given item name by invoking the delegate passed to the
 * constructor once per CreatePromoCommandProvider call.
 */
using System;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kart.UI.Ipm.Services;

public sealed class IpmCommandProvidersFactory : IKartIpmCommandProvidersFactory
{
    private readonly Func<string, IpmPromoCommandProvider> _promoCommandProvider;

    public IpmCommandProvidersFactory(Func<string, IpmPromoCommandProvider> promoCommandProvider)
    {
        _promoCommandProvider = Guard.EnsureArgumentIsNotNull(promoCommandProvider);
    }

    public IpmPromoCommandProvider CreatePromoCommandProvider(string itemName)
    {
        // A null, empty or whitespace name is rejected here, so the delegate only receives a
        // usable item name.
        Guard.ArgumentIsNotNullOrWhiteSpace(itemName);

        return _promoCommandProvider.Invoke(itemName);
    }
}
