/*
 * Creates promo command providers by validating the item name and passing it to an injected
 * delegate, which builds the instance.
 */
namespace NorveVia.UI.Platform.Ipm.Services.Factories
{
    using NorveVia.UI.Platform.Ipm.Common.View;
    using NorveVia.UI.Platform.Ipm.Services.Factories.Interfaces;
    using NorveVia.UI.Framework.Guards;

    public class IpmCommandProvidersFactory : IIpmCommandProvidersFactory
    {
        private readonly System.Func<string, IpmPromoCommandProvider> _promoCommandProviderFactory;

        public IpmCommandProvidersFactory(System.Func<string, IpmPromoCommandProvider> promoCommandProviderFactory)
        {
            // A null delegate fails at construction, so later calls can invoke it without
            // checking.
            _promoCommandProviderFactory = Guard.EnsureArgumentIsNotNull(promoCommandProviderFactory);
        }

        public IpmPromoCommandProvider CreatePromoCommandProvider(string itemName)
        {
            // Null, empty or whitespace names are rejected before the delegate runs.
            Guard.ArgumentIsNotNullOrWhiteSpace(itemName);

            return _promoCommandProviderFactory.Invoke(itemName);
        }
    }
}
