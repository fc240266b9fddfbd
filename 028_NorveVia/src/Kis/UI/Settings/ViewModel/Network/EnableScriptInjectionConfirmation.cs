using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.UiKit.Interactivity;
using System;

namespace NorveVia.Kis.UI.Settings.ViewModel.Network
{
    /// <summary>
    /// Enable script injection experimental feature confirmation
    /// </summary>
    public sealed class EnableScriptInjectionConfirmation : ConfirmationObject
    {
        /// <summary>
        /// create
        /// </summary>
        public EnableScriptInjectionConfirmation(ProductType productType, Action onConfirmed)
            : base(onConfirmed)
        {
            // The product type is exposed to the view. onConfirmed is handed to the base
            // ConfirmationObject.
            ProductType = productType;
        }

        /// <summary>
        /// Product type
        /// </summary>
        public ProductType ProductType { get; private set; }
    }
}
