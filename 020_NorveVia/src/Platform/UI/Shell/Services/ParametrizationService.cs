/*
 * Resolves named parameters for URL and string templates. "ApplicationFullName" is answered from
 * the product name provider, and every other name is passed to the business-logic resolver.
 * Success and failure are both traced, and the "token" value is kept out of the log.
 */
using NorveVia.Kis.UI.Common;
using System;
using NorveVia.Kis.UI.Common;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;

namespace NorveVia.Platform.UI.Shell.Services
{
    public class ParametrizationService : IParametrizationService, IStringParamResolver
	{
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Ipm");

        private readonly IParamResolver _blParamResolver;
        private readonly IProductNameProvider _productNameProvider;

        /// <summary>
        /// Both dependencies are required.
        /// </summary>
        public ParametrizationService(IParamResolver blParamResolver, IProductNameProvider productNameProvider)
        {
            Guard.ArgumentIsNotNull(blParamResolver);
            Guard.ArgumentIsNotNull(productNameProvider);
            
	        _blParamResolver = blParamResolver;
	        _productNameProvider = productNameProvider;
        }

        public virtual object Resolve(String paramName)
		{
			Trace.TraceInformation($"Parametrization service received parameter {paramName}");

			// This name is matched case-insensitively, but all other names are passed to the
			// resolver unchanged.
			if (String.Equals(paramName, "ApplicationFullName", StringComparison.InvariantCultureIgnoreCase))
			{
				return _productNameProvider.GetProductName();
			}

			string paramVal = String.Empty;
			var retCode = _blParamResolver.ResolveUrlParameter(paramName, ref paramVal);

			if (retCode == ResultCode.sOk)
			{
				// The check for "token" is case-sensitive here.
				Trace.TraceInformation($"Resolved BL parameter {paramName}: {(paramName == "token" ? "***" : paramVal)}");
				return paramVal;
            }

			Trace.TraceWarning($"Could not resolve parameter {paramName} due to error {retCode}");

            // An unresolved "token" gives an empty string, and every other unresolved name gives
            // null.
            return  paramName == "token" ? String.Empty : null;
		}
	}
}
