/*
 * Puts the product locale manager and provider behind one interface: reading the current and
 * supported locales and the switching check go to the provider, while locale changes go to the
 * manager.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Locale;
using NorveVia.UI.Framework.Guards;
using System.Collections.Generic;

namespace NorveVia.Ksde.UI.Services
{
    public class ProductLocaleManagerProxy : IProductLocaleManagerProxy
    {
        private readonly IProductLocaleManager _productLocaleManager;
        private readonly IProductLocaleProvider _productLocaleProvider;

        public ProductLocaleManagerProxy(
            IProductLocaleManager productLocaleManager,
            IProductLocaleProvider productLocaleProvider)
        {
            Guard.ArgumentIsNotNull(productLocaleManager);
            Guard.ArgumentIsNotNull(productLocaleProvider);
            _productLocaleManager = productLocaleManager;
            _productLocaleProvider = productLocaleProvider;
        }

        /// <summary>
        /// Users can switch language only when the provider reports success; any other code counts
        /// as not supported.
        /// </summary>
        public bool CanUserSwitchLocalization()
        {
            return _productLocaleProvider.IsAutoChangeLocaleSupported() == ResultCode.sOk;
        }

        public void UpdateLocale(string locale)
        {
            // Uses ordinal string comparison, so asking for the locale already set does nothing,
            // while a difference only in letter case still counts as a change.
            if (GetLocale() != locale)
                _productLocaleManager.UpdateLocale(locale);
        }

        public string GetLocale() => _productLocaleProvider.GetLocale();

        public IEnumerable<string> GetSupportedLocales() => _productLocaleProvider.GetSupportedLocales();
    }
}
