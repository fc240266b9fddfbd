/*
 * Resolves the localized description of a license notification. It builds a resource key from a
 * fixed base plus KeyPart, adds a suffix chosen from the view model's IsSubAccount flag and
 * RemainsDays, and returns a LocExtension in the NotificationCenter scope. That LocExtension
 * carries the configured Params.
 */
using System;
using System.Windows;
using System.Windows.Markup;
using NorveVia.Kis.UI.NotificationCenter.ViewModel;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Converting;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;

namespace NorveVia.Kis.UI.Licensing.Converters;

public sealed class SubscriptionInGraceDescriptionConverter : ResourceConverterExtension
{
    private const string LicenseNotificationDescriptionKeyBase = "LicenseNotificationDescription";

    private const string Scope = "NotificationCenter";

    /// <summary>
    /// Passed unchanged to every LocExtension this converter creates.
    /// </summary>
    public LocParameterCollection Params { get; set; }

    public string KeyPart { get; set; }

    #region Implementation of ResourceConverterExtension

    /// <inheritdoc />
    protected override object Convert(object key)
    {
        if (key is not LicenseNotificationViewModel notification)
        {
            // Any other input, null included, yields UnsetValue, so no description text is
            // produced.
            return DependencyProperty.UnsetValue;
        }

        // The zero-day patterns come before the discard patterns, so 0 remaining days always picks
        // a _LastDay key. With KeyPart "Grace", a sub-account and 0 days, the key is
        // "LicenseNotificationDescriptionGrace_SubAccount_LastDay".
        return (notification.IsSubAccount, notification.RemainsDays) switch
        {
            (false, 0) => new LocExtension($"{KeyBase}_LastDay", Scope) { Params = Params },
            (true, 0) => new LocExtension($"{KeyBase}_SubAccount_LastDay", Scope) { Params = Params },
            (false, _) => new LocExtension($"{KeyBase}", Scope) { Params = Params },
            (true, _) => new LocExtension($"{KeyBase}_SubAccount", Scope) { Params = Params },
        };
    }

    #endregion

    /// <summary>
    /// A null KeyPart concatenates as empty, leaving just "LicenseNotificationDescription".
    /// </summary>
    private string KeyBase => LicenseNotificationDescriptionKeyBase + KeyPart;
}
