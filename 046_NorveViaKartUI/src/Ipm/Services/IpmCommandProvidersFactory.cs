/*
 * Creates one promo command provider per item name by handing the name to a delegate supplied at
 * construction. The delegate is checked for null once, in the constructor, and each item name is
 * checked on every call before the delegate runs.
 */
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.Kart.UI.Ipm.Services
{
    /// <summary>
    /// <inheritdoc cref="IKartIpmCommandProvidersFactory"/>
    /// </summary>
    public sealed class IpmCommandProvidersFactory : IKartIpmCommandProvidersFactory
    {
        private readonly Func<string, IpmPromoCommandProvider> _promoCommandProvider;

        public IpmCommandProvidersFactory(Func<string, IpmPromoCommandProvider> promoCommandProvider)
        {
            _promoCommandProvider = Guard.EnsureArgumentIsNotNull(promoCommandProvider);
        }

        /// <inheritdoc/>
        public IpmPromoCommandProvider CreatePromoCommandProvider(string itemName)
        {
            // The name is checked by the guard before the delegate is called, so the delegate is
            // not reached with a null or blank item name.
            Guard.ArgumentIsNotNullOrWhiteSpace(itemName);

            return _promoCommandProvider(itemName);
        }
    }
}
