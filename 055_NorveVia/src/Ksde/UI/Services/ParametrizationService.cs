/*
 * Resolves named URL parameters through the native business-logic resolver, returning the resolved
 * string on success and null, with a logged warning, on any other result code.
 */
using NorveVia.Ksde.UI.Log;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;

namespace NorveVia.Ksde.UI.Services
{
    public sealed class ParametrizationService : IParametrizationService, IStringParamResolver
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get(TraceComponents.Services);
        private readonly IParamResolver _blParamResolver;

        public ParametrizationService(IParamResolver blParamResolver)
        {
            Guard.ArgumentIsNotNull(blParamResolver);
            _blParamResolver = blParamResolver;
        }

        public object? Resolve(string paramName)
        {
            var value = string.Empty;
            // value starts empty and is filled by reference; only sOk counts as resolved, and an
            // empty string returned then is still a value, not null.
            var resultCode = _blParamResolver.ResolveUrlParameter(paramName, ref value);
            if (resultCode == Platform.NativeInterop.Eka.ResultCode.sOk)
            {
                Trace.TraceInformation($"Resolved BL parameter {paramName}: {value}");
                return value;
            }
            Trace.TraceWarning($"Could not resolve parameter {paramName} due to error {resultCode}");
            return null;
        }
    }
}
