/*
 * Resolves the display names of several principal and exclusion types found in settings. Each
 * GetUserName overload prefers the stored login or user name. When that is missing, it converts
 * the binary SID to its string form and looks the name up through PrincipalInfoProvider.
 * GetKLAdminName returns the password-protection login, or a localized default name when the login
 * is blank.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using System.Diagnostics.CodeAnalysis;

namespace NorveVia.Kes.UI.Settings.Extensions
{
    using Principal = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.Principal;
    using EnterpriseApplicationControl = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;
    public static class PrincipalsSettingsExtension
    {
        #region Public static methods

        static public string GetUserName([NotNull] this Principal principal)
        {
            Guard.ArgumentIsNotNull(principal);
            // Only null or empty counts as missing, so a whitespace-only login is returned
            // unchanged. The SID goes through Guard.EnsureIsNotNull before conversion, so the
            // fallback relies on a SID being present.
            return (string.IsNullOrEmpty(principal.Login) == false) ?
                principal.Login : PrincipalInfoProvider.GetPrincipalNameBySid(PrincipalInfoProvider.BinarySidToStringSid(Guard.EnsureIsNotNull(principal.Sid)));
        }

        static public string GetUserName([NotNull] this EnterpriseApplicationControl.Principal principal)
        {
            Guard.ArgumentIsNotNull(principal);
            return (string.IsNullOrEmpty(principal.Login) == false) ?
                principal.Login : PrincipalInfoProvider.GetPrincipalNameBySid(PrincipalInfoProvider.BinarySidToStringSid(Guard.EnsureIsNotNull(principal.Sid)));
        }

        /// <summary>
        /// HeuristicExclusion keeps its name and SID under UserName and UserSid, and follows the
        /// same null-or-empty rule as the principal overloads.
        /// </summary>
        static public string GetUserName([NotNull] this HeuristicExclusion exclusion)
        {
            Guard.ArgumentIsNotNull(exclusion);
            return (string.IsNullOrEmpty(exclusion.UserName) == false) ?
                exclusion.UserName : PrincipalInfoProvider.GetPrincipalNameBySid(PrincipalInfoProvider.BinarySidToStringSid(Guard.EnsureIsNotNull(exclusion.UserSid)));
        }

        static public string GetUserName([NotNull] this SimPrincipal principal)
        {
            Guard.ArgumentIsNotNull(principal);
            // Unlike the other overloads, this one tests IsNotNullOrWhiteSpace, so a login made
            // only of spaces falls through to the SID lookup.
            return principal.Login.IsNotNullOrWhiteSpace() ?
                principal.Login : PrincipalInfoProvider.GetPrincipalNameBySid(PrincipalInfoProvider.BinarySidToStringSid(Guard.EnsureIsNotNull(principal.Sid)));
        }

        static public string GetKLAdminName([NotNull] this PasswordProtection passwordProtection)
        {
            var klAdminName = passwordProtection.Login.Value;
            // Whitespace-only logins count as blank here, so the KlAdminPrincipal resource from
            // the PasswordControlSettings table is returned instead.
            return string.IsNullOrWhiteSpace(klAdminName) ?
                LocalizedResourcesProvider.GetResourceString("KlAdminPrincipal", "PasswordControlSettings") : klAdminName;
        }

        #endregion
    }
}
