/*
 * Resolves named parameters through the parametrization service and localizes text with this
 * object as the resolver, so placeholders found in the text are filled through Resolve.
 */
#nullable enable
using System.Diagnostics;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;

namespace NorveVia.Ksde.UI.Ipm.Services
{
    public sealed class IpmParamResolver : IIpmParamResolver, IStringParamResolver
    {
        private readonly IParametrizationService _parametrizationService;

        public IpmParamResolver(IParametrizationService parametrizationService)
        {
            Guard.ArgumentIsNotNull(parametrizationService, nameof(parametrizationService));

            _parametrizationService = parametrizationService;
        }

        public object? Resolve(string paramName)
        {
            // The service is cast to IStringParamResolver; a missing parameter yields an empty
            // string with a warning, and a non-null value that is not a string yields null.
            var paramValue = ((IStringParamResolver)_parametrizationService).Resolve(paramName);

            if (paramValue is null)
            {
                Trace.TraceWarning("{0} - Can't resolve parameter {1}", GetType().Name, paramName);

                return string.Empty;
            }

            return paramValue as string;
        }

        public string ParametrizeLocalizationString(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;

            return LocalizedResourcesProvider.LocalizeString(EscapeParametrizationString(text), this);
        }

        private string EscapeParametrizationString(string text)
        {
            // Leading and trailing backslashes are removed, then each double quote gets a
            // backslash: \say "hi"\ becomes say \"hi\".
            text = text.Trim('\\');

            return text.Replace("\"", "\\\"");
        }
    }
}
