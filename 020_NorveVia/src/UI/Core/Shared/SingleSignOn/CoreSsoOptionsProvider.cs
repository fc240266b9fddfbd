/*
 * Keeps the list of single sign-on providers offered to the UI. The constructor seeds the list
 * with one available Unknown option and asks the availability provider for real options, passing
 * itself as the callback. OnResult turns the returned provider names into identity provider ids,
 * adds one Unknown option if any name failed to parse, replaces the list and raises
 * AvailableSsoProvidersChanged. Subclasses supply IsOpenIdSingleSignOnEnabled.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Services.SingleSignOn;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Log;


namespace NorveVia.UI.Core.Shared.SingleSignOn;

public abstract class CoreSsoOptionsProvider : ISsoOptionsProvider, ISsoRequestResult, IUnknownInterface
{
    public CoreSsoOptionsProvider(ISsoOptionsAvailabilityProvider ssoOptionsAvailabilityProvider)
    {
        _ssoOptionsAvailabilityProvider = Guard.EnsureArgumentIsNotNull(ssoOptionsAvailabilityProvider, null, nameof(ssoOptionsAvailabilityProvider));
       
        // Assigned before the request so the list is never null and a result delivered during the
        // call replaces this seed rather than being overwritten.
        AvailableSsoProviders = ImmutableList.Create(CreateUnknownOption());

        RequestSsoProviders();
    }

    public event Action? AvailableSsoProvidersChanged;

    public ImmutableList<UiSsoProviderOption> AvailableSsoProviders { get; private set; }

    public void RequestSsoProviders()
    {
        var result = _ssoOptionsAvailabilityProvider.RequestSsoProviders(this);

        // A failing code is only traced in hexadecimal; AvailableSsoProviders keeps whatever list
        // it already held.
        if (result != ResultCode.sOk)
        {
            Trace.TraceError($"RequestSsoProviders call returned error: {result:X}");
        }
    }

    public void Dispose()
    {
    }

    public T? QueryInterface<T>()
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Implemented explicitly, so it is reachable only through ISsoRequestResult; it returns true
    /// whatever the input.
    /// </summary>
    bool ISsoRequestResult.OnResult(IList<SsoProviderOption> ssoProviders)
    {
        var result = new List<UiSsoProviderOption>();
        var unknown = false;

        foreach (var ssoProvider in ssoProviders)
        {
            // Parsing ignores letter case, so a name differing from a member only in case still
            // maps to that member.
            if (Enum.TryParse<IdentityProviderId>(ssoProvider.ProviderName, true, out var parsedProvider))
            {
                result.Add(new UiSsoProviderOption
                {
                    IsAvailable = ssoProvider.IsAvailable,
                    Provider = parsedProvider
                });
            }
            else
            {
                Trace.TraceWarning($"SSO provider {ssoProvider.ProviderName} is unknown");

                // A flag rather than an immediate add, so two unknown names still yield just one
                // Unknown option, appended last.
                unknown = true;
            }
        }

        if (unknown)
        {
            result.Add(CreateUnknownOption());
        }

        // Each option reads as "Provider is available" or "Provider is not available", joined with
        // commas.
        var strResultView = string.Join(", ", result.Select(option => $"{option.Provider} is {(option.IsAvailable
            ? "" : "not ")}available"));

        Trace.TraceInformation($"SSO options request result: [{strResultView}]");

        // The whole list is replaced; an empty input with no unknown names leaves it empty,
        // without the seeded Unknown option.
        AvailableSsoProviders = result.ToImmutableList();

        // Raised after the assignment so handlers read the new list.
        AvailableSsoProvidersChanged?.Invoke();

        return true;
    }

    private UiSsoProviderOption CreateUnknownOption()
    {
        return new UiSsoProviderOption
        {
            IsAvailable = true, 
            Provider = IdentityProviderId.Unknown
        };
    }

    private readonly ISsoOptionsAvailabilityProvider _ssoOptionsAvailabilityProvider;

    private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.UcpCallbacks);

    public abstract bool IsOpenIdSingleSignOnEnabled();
}
