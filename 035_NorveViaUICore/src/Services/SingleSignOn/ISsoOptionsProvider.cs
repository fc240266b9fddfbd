/*
 * Exposes an immutable list of available SSO provider options, a request call, a change event and
 * an OpenID check.
 */
using System;
using System.Collections.Immutable;

namespace NorveVia.UI.Core.Services.SingleSignOn;

public interface ISsoOptionsProvider
{
    event Action AvailableSsoProvidersChanged;
    ImmutableList<UiSsoProviderOption> AvailableSsoProviders { get; }
    void RequestSsoProviders();
    bool IsOpenIdSingleSignOnEnabled();
}
