/*
 * Turns IPM parameter names into display strings. Resolve asks the parametrization service for the
 * raw value and returns an empty string when it has none. Otherwise it runs the converter
 * registered for that name, or tries to reformat the value as a localized date. Most converters
 * build a resource key from a fixed prefix plus the raw value and look it up in a named
 * localization scope. The constructor also sets the locale on IpmParametrizationService.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Localization;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;
using NorveVia.UI.Platform.Ipm.Services;

using Guard = NorveVia.UI.Framework.Guards.Guard;

namespace NorveVia.Kart.UI.Ipm.Services
{
    public sealed class IpmParamResolver : IIpmParamResolver, IStringParamResolver
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Ipm");
        private readonly IParametrizationService _parametrizationService;
        /// <summary>
        /// Keyed by exact parameter name with the default case-sensitive comparer. It is filled
        /// once in the constructor, where a repeated name would make Add throw.
        /// </summary>
        private readonly Dictionary<string, Func<string, string>> _convertors = new();

        public IpmParamResolver(IParametrizationService parametrizationService, Locale locale)
        {
            Guard.ArgumentIsNotNull(parametrizationService);
            _parametrizationService = parametrizationService;

            InitConvertors();
            // Assigned through the type rather than an instance, so it is a static setting seen by
            // every user of IpmParametrizationService.
            IpmParametrizationService.Locale = locale;
        }

        public object Resolve(string paramName)
        {
            // The cast requires the injected service to implement IStringParamResolver; if it does
            // not, an InvalidCastException is thrown here.
            object? rawValue = ((IStringParamResolver)_parametrizationService).Resolve(paramName);
            if (rawValue is null)
            {
                Trace.TraceWarning($"{GetType().Name} - Can't resolve parameter {paramName}");
                return string.Empty;
            }

            // For example, ProductState with raw value Ok looks up key ProductStateOk in the
            // Balloons scope. A name with no converter and the value 20150715T135202 comes back as
            // a date in the display culture.
            return _convertors.TryGetValue(paramName, out Func<string, string>? convertor) ? convertor(rawValue.ToString()) : TryExtractDate(rawValue.ToString());
        }

        private void InitConvertors()
        {
            _convertors.Add("UpdaterLevel", ToUpdaterLevel);
            _convertors.Add("ProtectionLevel", ToProtectionLevel);
            // Title-casing lets a lowercase status such as active match key ProductStatusActive.
            _convertors.Add(
                "ApplicationStatus",
                status => ProvideStringValue("Common", "ProductStatus" + LocalizationManager.DisplayCulture.CultureInfo.TextInfo.ToTitleCase(status)));
            _convertors.Add("ProductState", state => ProvideStringValue("Balloons", "ProductState" + state));
            _convertors.Add("LicenseLegalStatus", status => ProvideStringValue("Common", status));
            _convertors.Add("LicenseType", ConvertLicenseType);
            _convertors.Add(
                "SubscriptionState",
                state => ProvideStringValue("Common", "SubscriptionState" + state));
            _convertors.Add(
                "SubscriptionStatusReason",
                reason => ProvideStringValue("Common", "SubscriptionStatusReason" + reason));
        }

        private string ToUpdaterLevel(string level)
        {
            // Unknown (the enum has no separate undefined value) and unparsable levels give an empty string rather than a
            // resource lookup.
            return Enum.TryParse(level, out UpdaterLevel parsedLevel) && parsedLevel != UpdaterLevel.Unknown ? ProvideStringValue("Common", $"UpdaterLevel{parsedLevel}Long") : string.Empty;
        }

        private string ToProtectionLevel(string level)
        {
            // Works like ToUpdaterLevel: text that does not parse, or parses to Unknown, gives an
            // empty string instead of a lookup.
            return Enum.TryParse(level, out ProtectionLevel parsedLevel) && parsedLevel != ProtectionLevel.Unknown ? ProvideStringValue("Common", $"ProtectionLevel{parsedLevel}Long") : string.Empty;
        }

        /// <summary>
        /// Tries to get a localized date and time representation.
        /// </summary>
        /// <remarks>
        /// Date format must be in ISO form "yyyyMMddTHHmmss" (for example "20150715T135202")
        /// </remarks>
        private static string TryExtractDate(string date)
        {
            Guard.ArgumentIsNotNull(date);
            const string dateParseFormat = "yyyyMMddTHHmmss";
            // Any value whose length is not 15 characters is returned unchanged without trying to
            // parse it.
            if (date.Length != dateParseFormat.Length)
            {
                return date;
            }

            if (DateTime.TryParseExact(date, dateParseFormat, null, DateTimeStyles.None, out DateTime parsed))
            {
                // The G format gives the display culture's short date plus long time.
                return parsed.ToString("G", LocalizationManager.DisplayCulture.CultureInfo);
            }

            return date;
        }

        private static string ConvertLicenseType(string type)
        {
            // Non-numeric text makes int.Parse throw a FormatException, and nothing here catches
            // it. The enum cast does not check the number, so an undefined value produces a key
            // ending in its digits.
            int keyTypeIndex = int.Parse(type, NumberFormatInfo.InvariantInfo);
            var keyType = (KeyType)keyTypeIndex;
            return ProvideStringValue("LicenseManager", "LicenseType" + keyType);
        }

        private static string ProvideStringValue(string scope, string key)
        {
            // Only the LicenseLegalStatus converter passes the raw value itself as the key, so an
            // empty raw value from that converter is the case that reaches this branch.
            if (string.IsNullOrEmpty(key))
            {
                Trace.TraceError($"{nameof(IpmParamResolver)}: Key of the requested localization resource is empty.");
                return string.Empty;
            }

            return LocalizedResourcesProvider.GetResourceString(key, scope);
        }
    }
}
