/*
 * View model for one region choice and its locale. It copies the localized names and alternative
 * locales from the native Region and LocaleInfo and flags a region whose locale status is
 * Disallowed. IsLocaleMatch accepts the primary locale by exact string comparison or any
 * alternative locale through ContainsIgnoreCase. NoRegionSelectedModel gives a placeholder with
 * empty code, names and locale and status None.
 */
using System.Collections.Generic;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Log;
using NorveVia.Platform.NativeInterop.Eka.Ucp.RegionList;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.UcpRegistration.ViewModel
{
    public sealed class UcpRegionViewModel : BaseViewModel
    {
        public UcpRegionViewModel(Region region, LocaleInfo locale)
            : base("Regions")
        {
            Guard.ArgumentIsNotNull(region, nameof(region));
            Guard.ArgumentIsNotNull(locale, nameof(locale));

            RegionName = region.LocalizedCountryName;
            LocaleName = locale.LocalizedLanguageName;
            AlternativeLocales = locale.AltLocales;
            // Disallowed status marks a region where the service is not offered.
            IsWrongRegion = locale.SaasStatus == SaasStatus.Disallowed;

            Region = region;
            LocaleInfo = locale;

            Tracer.TraceDebug($"UcpRegion: Region = {Region}, Locale = {LocaleInfo.Locale}, LocaleName = {LocaleName},");
        }

        public bool IsWrongRegion { get; }

        public string LocaleName { get; }
        public string RegionName { get; }

        public Region Region { get; }
        public LocaleInfo LocaleInfo { get; }

        public bool IsLocaleMatch(string locale)
        {
            // The primary locale is compared with plain ==, so case matters there; only the
            // alternatives go through ContainsIgnoreCase.
            return LocaleInfo.Locale == locale || AlternativeLocales.ContainsIgnoreCase(locale);
        }

        public override string ToString()
        {
            return $"{RegionName}({Region.CountryCode})-{LocaleName}({LocaleInfo.Locale})";
        }

        /// <summary>
        /// Private, so callers test locales only through IsLocaleMatch.
        /// </summary>
        private IList<string> AlternativeLocales { get; }

        /// <summary>
        /// Each read constructs a new placeholder, so two reads never return the same object.
        /// </summary>
        public static UcpRegionViewModel NoRegionSelectedModel =>
            new UcpRegionViewModel(
                new Region {CountryCode = string.Empty, LocalizedCountryName = string.Empty},
                new LocaleInfo
                {
                    LocalizedLanguageName = string.Empty,
                    SaasStatus = SaasStatus.None,
                    AltLocalizedLanguageName = string.Empty,
                    Locale = string.Empty,
                });
    }
}
