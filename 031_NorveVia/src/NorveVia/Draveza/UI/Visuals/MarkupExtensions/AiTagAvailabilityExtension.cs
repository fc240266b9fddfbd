using System;
using System.Windows.Markup;

using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.Visuals.MarkupExtensions
{
    /// <summary>
    /// Returns true where AI tag controls may be shown, false in the free edition.
    /// </summary>
    public sealed class AiTagAvailabilityExtension : MarkupExtension
    {
        #region Public methods

        /// <inheritdoc/>
        public override object ProvideValue(IServiceProvider serviceProvider) => !_isFreeProduct.Value;

        #endregion

        #region Private fields

        /// <summary>
        /// Рассчитывается 1 раза. Проверка есть ли управление тегами AI
        /// </summary>
        private static readonly Lazy<bool> _isFreeProduct = new(IsFreeProduct);

        #endregion

        #region Private methods

        /// <summary>
        /// Проверка на бесплатный продукт Простой. 
        /// </summary>
        private static bool IsFreeProduct() =>
        ServiceLocator.GetService<IFreeProductDetector>().IsFree;

        #endregion
    }
}
