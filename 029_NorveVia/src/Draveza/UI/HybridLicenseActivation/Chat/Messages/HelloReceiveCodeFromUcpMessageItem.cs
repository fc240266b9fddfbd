/*
 * Chat greeting item that exposes the product name for a target tier, looked up through a provider
 * factory.
 */
using System;
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.Kis.UI.Common;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages
{
    public sealed class HelloReceiveCodeFromUcpMessageItem : MessageItem
    {
        private readonly Lazy<string> _targetProductName;

        public HelloReceiveCodeFromUcpMessageItem(uint targetTier, Func<IProductNameForTierProvider> productNameProvider)
        {
            Guard.IsNotNull(productNameProvider, nameof(productNameProvider));
            // Only the tier is captured now. The provider is created, and the name looked up, on
            // the first read of TargetProductName.
            _targetProductName = new Lazy<string>(() =>
            {
                var productName = productNameProvider();
                return productName.GetProductName(ProductNameSettings.Default, targetTier, out _);
            });
        }

        public string TargetProductName => _targetProductName.Value;
    }
}
