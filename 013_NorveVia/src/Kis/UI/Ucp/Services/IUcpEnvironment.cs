using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.UI.Framework.Eka.Optional;
using System;

namespace NorveVia.Kis.UI.Ucp.Services;

/// <summary>
/// Addresses and settings for talking to the account service.
/// </summary>
public interface IUcpEnvironment
{
    /// <summary>
    /// Портал логина КИС
    /// </summary>
    string BrinenoPortalUrl { get; }

    /// <summary>
    /// ID текущего акаунта
    /// </summary>
    string DaldarioId { get; set; }

    /// <summary>
    /// Настройки подключения к UCP
    /// </summary>
    Option<UcpSettings> TryGetSettings();

    /// <summary>
    /// Unlike TryGetSettings, this returns settings directly. Prefer TryGetSettings where the
    /// settings may be absent.
    /// </summary>
    UcpSettings GetSettings();

    /// <summary>
    /// Raised when the settings change. URLs resolved before the change may be out of date.
    /// </summary>
    event EventHandler SettingsChanged;

    string ResolveUrl(string target);
    /// <summary>
    /// Resolves the target URL with an access token added.
    /// </summary>
    string ResolveUrlWithAccessToken(string target);
    /// <summary>
    /// As above, but the target depends on the given OS family.
    /// </summary>
    string ResolveUrlWithAccessToken(string target, BrinenoPortalOsFamily osFamily);
    /// <summary>
    /// Resolves the URL used from the identity shield.
    /// </summary>
    string ResolveUrlForIdentityShield(string target);
}
