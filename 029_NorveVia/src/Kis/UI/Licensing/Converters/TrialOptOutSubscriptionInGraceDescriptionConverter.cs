/*
 * Chooses the localized description for a license notification: a key built from a fixed base plus
 * KeyPart gets a suffix by sub-account status and whether zero days remain, and a LocExtension for
 * that key and Params is returned unresolved.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using NorveVia.Kis.UI.NotificationCenter.ViewModel;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Converting;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;

namespace NorveVia.Kis.UI.Licensing.Converters
{
    public sealed class TrialOptOutSubscriptionInGraceDescriptionConverter : ResourceConverterExtension
    {
        private const string LicenseNotificationDescriptionKeyBase = "LicenseNotificationDescription";
        private const string Scope = "NotificationCenter";

        public LocParameterCollection? Params { get; set; }

        [AllowNull]
        public string KeyPart { get; set; }

        private string KeyBase => LicenseNotificationDescriptionKeyBase + KeyPart;

        protected override object Convert( object key )
        {
            // Other values yield UnsetValue so the binding falls back rather than showing wrong
            // text.
            if( key is not LicenseNotificationViewModel vm )
            {
                return DependencyProperty.UnsetValue;
            }
            // Zero-day cases are tested first; e.g. KeyPart "Grace", sub-account, 0 days gives
            // "LicenseNotificationDescriptionGrace_SubAccount_LastDay", and a null KeyPart leaves
            // just the base.
            var exp = vm is { IsSubAccount: false, RemainsDays: 0 }
                ? new LocExtension( KeyBase + "_LastDay", Scope ) { Params = Params }
                : vm is { IsSubAccount: true, RemainsDays: 0 }
                    ? new LocExtension( KeyBase + "_SubAccount_LastDay", Scope ) { Params = Params }
                    : vm is { IsSubAccount: false }
                        ? new LocExtension( KeyBase, Scope ) { Params = Params }
                        : new LocExtension( KeyBase + "_SubAccount", Scope ) { Params = Params };

            return exp;
        }
    }
}
