/*
 * Turns IPM parameter names into display strings. The parametrization service supplies the raw
 * value, and a per-name converter maps it to a localized resource string. A parameter without a
 * converter is shown as-is, unless it looks like a compact timestamp, which is reformatted for the
 * display culture. The constructor fills the converter table and sets the static locale on
 * IpmParametrizationService, so the most recently constructed instance decides that locale.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.BL.Contracts.Core.Urls;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Localization;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;
using NorveVia.UI.Platform.Ipm.Services;

namespace NorveVia.Kis.UI.Services.Ipm
{
    public sealed class IpmParamResolver : IIpmParamResolver, IStringParamResolver
    {
        private readonly IParametrizationService _parametrizationService;
        /// <summary>
        /// Keyed by exact, case-sensitive parameter name; since InitConvertors uses Add,
        /// registering the same name twice throws.
        /// </summary>
        private readonly Dictionary<string, Func<string, string>> _convertors = new Dictionary<string, Func<string, string>>();

        public IpmParamResolver(IParametrizationService parametrizationService, Locale locale)
        {
            Guard.ArgumentIsNotNull(parametrizationService);

            _parametrizationService = parametrizationService;

            InitConvertors();
            IpmParametrizationService.Locale = locale;
        }

        public object Resolve(string paramName)
        {
            var value = _parametrizationService.Resolve(paramName);

            // An unresolved parameter yields an empty string, not null, after a warning.
            if (value == null)
            {
                Trace.TraceWarning($"{nameof(IpmParamResolver)} - Can't resolve parameter {paramName}");
                return string.Empty;
            }

            return _convertors.TryGetValue(paramName, out var convertor)
                ? convertor(value.ToString())
                : TryExtractDate(value.ToString());
        }

        private void InitConvertors()
        {
            _convertors.Add(nameof(UpdaterLevel), ToUpdaterLevel);
            _convertors.Add(nameof(ProtectionLevel), ToProtectionLevel);
            // Example: a raw status active is title-cased with the display culture and becomes the
            // key ProductStatusActive in the Common scope.
            _convertors.Add("ApplicationStatus", status => ProvideStringValue("Common", "ProductStatus" + LocalizationManager.DisplayCulture.CultureInfo.TextInfo.ToTitleCase(status)));
            _convertors.Add("ProductState", state => ProvideStringValue("Balloons", $"ProductState{state}"));
            _convertors.Add("LicenseLegalStatus", status => ProvideStringValue("Common", status));
            _convertors.Add("LicenseType", ConvertLicenseType);
            _convertors.Add("SubscriptionState", state => ProvideStringValue("Common", $"SubscriptionState{state}"));
            _convertors.Add("SubscriptionStatusReason", reason => ProvideStringValue("Common", $"SubscriptionStatusReason{reason}"));
        }

        private string ToUpdaterLevel(string level)
        {
            // Enum.TryParse accepts a member name or a number; an unparsable value,
            // VerificationFailed and the zero value all show as empty text.
            if (!Enum.TryParse(level, out UpdaterLevel updaterLevel)
                || updaterLevel == UpdaterLevel.VerificationFailed
                || updaterLevel == 0  // None
            )
            {
                return string.Empty;
            }

            return ProvideStringValue("Common", $"UpdaterLevel{updaterLevel}Long");
        }

        private string ToProtectionLevel(string level)
        {
            // Same rule as ToUpdaterLevel, producing keys of the form ProtectionLevel{name}Long.
            if (!Enum.TryParse(level, out ProtectionLevel protectionLevel)
                || protectionLevel == ProtectionLevel.VerificationFailed
                || protectionLevel == 0) // None
            {
                return string.Empty;
            }

            return ProvideStringValue("Common", $"ProtectionLevel{protectionLevel}Long");
        }

        private static string TryExtractDate(string date)
        {
            Guard.ArgumentIsNotNull(date);

            const string Format = "yyyyMMddTHHmmss";

            // The pattern is 15 characters long, so only values of exactly that length are tried
            // as dates; anything else, or text that fails to parse, is returned unchanged.
            if (date.Length != Format.Length)
            {
                return date;
            }

            if (DateTime.TryParseExact(date, Format, null, System.Globalization.DateTimeStyles.None, out var parsed))
            {
                // The G format gives the display culture's short date followed by its long time.
                return parsed.ToString("G", LocalizationManager.DisplayCulture.CultureInfo);
            }

            return date;
        }

        private static string ConvertLicenseType(string type)
        {
            // The raw value must be an integer in invariant format, since int.Parse throws
            // otherwise. It is cast to KeyType, so the enum member's name, or the bare number if
            // no member matches, forms the key.
            var t = int.Parse(type, System.Globalization.NumberFormatInfo.InvariantInfo);
            return ProvideStringValue("LicenseManager", $"LicenseType{(KeyType)t}");
        }

        private static string ProvideStringValue(string scope, string key)
        {
            // Only the LicenseLegalStatus converter can reach this with an empty key, because it
            // passes the raw status directly; the result is then empty text.
            if (string.IsNullOrEmpty(key))
            {
                Trace.TraceError("IpmParamResolver: Key of the requested localization resource is empty.");
                return string.Empty;
            }

            return LocalizedResourcesProvider.GetResourceString(key, scope, false);
        }

        private static readonly ComponentTracer Trace = ComponentTracer.Get("Ipm");
    }
}
