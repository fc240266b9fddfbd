/*
 * Mutable value type holding one identity provider's sign-on settings, as returned by
 * ISingleSignOnSettingsProvider.GetSettings.
 */
using NorveVia.UI.Core.Services.SingleSignOn;
using System.Collections.Generic;

namespace NorveVia.Platform.BL.Contracts.SingleSignOn;

public struct SingleSignOnSettings
{
    public string UisRealm { get; set; }
    public IdentityProviderId PproviderId { get; set; }
    public string SsoUisUrl { get; set; }
    public string ClientId { get; set; }
    public string State { get; set; }
    /// <summary>
    /// Copying the struct copies only this reference, so the copies share one port sequence; a
    /// default instance leaves it null.
    /// </summary>
    public IEnumerable<int> ListenerPorts { get; set; }
    public bool IsKsde { get; set; }
    public bool IsReleaseMode { get; set; }
    public bool IsOpenIdSingleSignOnEnabled { get; set; }
}
