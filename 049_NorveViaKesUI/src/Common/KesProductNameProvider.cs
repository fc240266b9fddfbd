/*
 * Supplies the product name shown in the UI by reading one localized string from the common
 * resource scope. Both GetProductName overloads return that same string and ignore the settings
 * argument. ProductNameChanged starts with an empty handler, so raising it needs no null check.
 */
using System;
using NorveVia.Kis.UI.Visuals.Interfaces;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.Log;

#pragma warning disable SA1403 // File may only contain a single namespace

namespace NorveVia.Kes.UI.Common
{
    /// <summary>
    /// Класс определяет название продукта за которое предназначен продукт.
    /// </summary>
    public sealed class KesProductNameProvider : NorveVia.Kis.UI.Common.IProductNameProvider, ILocalizedProductNameProvider
    {
        private const string ProductNameScope = "common";
        /// <summary>
        /// Key and scope together must match an entry in the localized resources; both overloads
        /// read with them.
        /// </summary>
        private const string ProductLocalizationKey = "ProductName_KES";

        /// <inheritdoc/>
        public string GetProductName() => GetProductName(NorveVia.Kis.UI.Common.ProductNameSettings.Default);

        /// <inheritdoc/>
        public string GetProductName(NorveVia.Kis.UI.Common.ProductNameSettings settings) =>
            LocalizedResourcesProvider.GetResourceString(ProductLocalizationKey, ProductNameScope);

        #pragma warning disable CS67
        /// <inheritdoc/>
        public event EventHandler ProductNameChanged = (sender, args) => { };
        #pragma warning restore CS67
    }
}
