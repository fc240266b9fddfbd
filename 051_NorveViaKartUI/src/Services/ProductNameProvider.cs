/*
 * Supplies the product name as a localized string, looked up by a fixed key in the "common"
 * resource scope.
 */
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Visuals.Interfaces;
using NorveVia.UI.Core.Localization.Resources;

using System;

namespace NorveVia.Kart.UI.Services
{
    public sealed class ProductNameProvider : IProductNameProvider, ILocalizedProductNameProvider
    {
        private readonly string _productLocalizationKey = "ProductName_KART";
        private const string ProductNameScope = "common";

        public string GetProductName()
        {
            return GetProductName(ProductNameSettings.Default);
        }

        public string GetProductName(ProductNameSettings settings)
        {
            // The settings argument is not read; both overloads return the lookup for the same key
            // and scope.
            return LocalizedResourcesProvider.GetResourceString(_productLocalizationKey, ProductNameScope);
        }

        /// <summary>
        /// Starts with an empty handler so it can be raised without a null check; nothing in this
        /// class raises it.
        /// </summary>
        public event EventHandler ProductNameChanged = (sender, args) => { };
    }
}
