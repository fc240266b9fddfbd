/*
 * Passes locale reads to an IProductLocaleProvider and locale changes to an IProductLocaleManager,
 * both given at construction and checked for null. The current locale, the supported list and
 * whether switching is allowed all come from the provider. UpdateLocale reads the provider's
 * current locale first and calls the manager only when the new value differs.
 */
using System;
using System.Collections.Generic;

using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;

using NorveVia.UI.Core.Locale;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Services
{
	/// <summary>
	/// Provides methods for <see cref="ILocaleManager"/> to manage product locale.
	/// Wrap <see cref="IProductLocaleManager"/> which is eka lib to control native localization.
	/// </summary>
	public class ProductLocaleManagerProxy : IProductLocaleManagerProxy
	{
		private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.LocalizationEngine);

		private readonly IProductLocaleManager _productLocaleManager;
		private readonly IProductLocaleProvider _productLocaleProvider;

		public ProductLocaleManagerProxy(IProductLocaleManager productLocaleManager, IProductLocaleProvider productLocaleProvider)
		{
			Guard.ArgumentIsNotNull(productLocaleManager, nameof(productLocaleManager));
			Guard.ArgumentIsNotNull(productLocaleProvider, nameof(productLocaleProvider));

			_productLocaleManager = productLocaleManager;
			_productLocaleProvider = productLocaleProvider;
		}

		/// <summary>
		/// Only an exact ResultCode.sOk counts as supported; any other result code gives false.
		/// </summary>
		public bool CanUserSwitchLocalization()
		{
			return _productLocaleProvider.IsAutoChangeLocaleSupported() == ResultCode.sOk;
		}

		public void UpdateLocale(String locale)
		{
			// String == is an exact, case-sensitive match, so "en-US" versus "en-us" is still
			// traced and sent to the manager.
			if (GetLocale() == locale)
			{
				return;
			}

			Trace.TraceInformation($"New localization: {locale}");

			_productLocaleManager.UpdateLocale(locale);
		}

		public String GetLocale()
		{
			return _productLocaleProvider.GetLocale();
		}

		public IEnumerable<String> GetSupportedLocales()
		{
			return _productLocaleProvider.GetSupportedLocales();
		}
	}
}
