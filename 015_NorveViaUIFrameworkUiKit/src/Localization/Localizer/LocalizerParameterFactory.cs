using System.Collections.Generic;
using System.IO;
using System.Linq;
using NorveVia.UI.Framework.UiKit.Localization.Resources;

namespace NorveVia.UI.Framework.UiKit.Localization.Localizer
{
    /// <summary>
    /// Builds the parameters of a localizer of one type for one scope from the engine's current
    /// culture, theme and resources.
    /// </summary>
    public sealed class LocalizerParameterFactory
    {
        private readonly Func<LocalizationCultureInfo> _culture;
        private readonly Func<string> _theme;
        private readonly LocalizationParameters _parameters;
        private readonly ResourceProvider _resourceProvider;
        private readonly LocExceptionPolicy _exceptionPolicy;

        public LocalizerParameterFactory(LocalizationParameters parameters, ResourceProvider resourceProvider,
            Func<LocalizationCultureInfo> culture, Func<string> theme, LocExceptionPolicy exceptionPolicy)
        {
            _parameters = parameters;
            _resourceProvider = resourceProvider;
            _culture = culture;
            _theme = theme;
            _exceptionPolicy = exceptionPolicy;
        }

        public LocalizerParameters Resolve(string scope, Type localizerType)
        {
            var settings = _parameters.LocalizerSettings ?? new LocalizerSettings();
            return new LocalizerParameters(
                new ScopeMetainfo(scope ?? string.Empty),
                _culture(),
                _theme(),
                _parameters.Prefix,
                settings.GetScopeUriPattern(localizerType),
                _resourceProvider,
                _exceptionPolicy);
        }
    }
}
