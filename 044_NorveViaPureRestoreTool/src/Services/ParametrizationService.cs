/*
 * Resolves named parameters. "ProductTier" and "OS" are matched without regard to case and
 * answered locally with fixed values, and any other name is passed to the injected IParamResolver.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;

namespace NorveVia.Pure.RestoreTool.Services
{
    public sealed class ParametrizationService : IParametrizationService, IStringParamResolver
    {
        private readonly IParamResolver _blParamResolver;

        public ParametrizationService(IParamResolver blParamResolver)
        {
            _blParamResolver = Guard.EnsureArgumentIsNotNull(blParamResolver);
        }

        private const string ProductTierParamName = "ProductTier";
        private const string OSParamName = "OS";
        private const string OSWindows = "win";
        private const string PidRestoreTool = "restoretool";

        public object Resolve(string paramName)
        {
            if (string.Equals(paramName, ProductTierParamName, StringComparison.InvariantCultureIgnoreCase)) return PidRestoreTool;
            if (string.Equals(paramName, OSParamName, StringComparison.InvariantCultureIgnoreCase)) return OSWindows;

            // The resolver fills paramValue by reference. Its value is returned only on
            // ResultCode.sOk, and any other result code gives null rather than the empty starting
            // value.
            var paramValue = string.Empty;
            return _blParamResolver.ResolveParameter(paramName, ref paramValue) == ResultCode.sOk ? paramValue : null;
        }
    }
}
