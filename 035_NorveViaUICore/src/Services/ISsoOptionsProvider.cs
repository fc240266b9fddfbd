/*
 * Lets callers request single sign-on provider options, learn through an event when the immutable
 * list changes, and check whether OpenID sign-on is enabled.
 */
using System;
using System.Collections.Immutable;
using NorveVia.UI.Core.Services.SingleSignOn;

namespace NorveVia.UI.Core.Services
{
    public interface ISsoOptionsProvider
    {
        void RequestSsoProviders();

        event Action AvailableSsoProvidersChanged;

        ImmutableList<UiSsoProviderOption> AvailableSsoProviders { get; }

        bool IsOpenIdSingleSignOnEnabled();
    }
}
