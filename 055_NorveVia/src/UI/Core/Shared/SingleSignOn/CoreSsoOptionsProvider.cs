/*
 * Supplies the single sign-on options shown in the UI. Until a result arrives, the list holds one
 * Unknown option marked available. Construction asks the availability provider for options and
 * passes this object as the ISsoRequestResult callback. OnResult turns provider names into
 * IdentityProviderId values, replaces the list and raises AvailableSsoProvidersChanged. Subclasses
 * decide IsOpenIdSingleSignOnEnabled.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Services.SingleSignOn;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Shared.SingleSignOn;

public abstract class CoreSsoOptionsProvider : ISsoOptionsProvider, ISsoRequestResult, IUnknownInterface
{
	public CoreSsoOptionsProvider(ISsoOptionsAvailabilityProvider ssoOptionsAvailabilityProvider)
	{
		_ssoOptionsAvailabilityProvider = ssoOptionsAvailabilityProvider.EnsureArgumentIsNotNull();
		AvailableSsoProviders = ImmutableList.Create(CreateUnknownOption());
		RequestSsoProviders();
	}

	public event Action? AvailableSsoProvidersChanged;

	public ImmutableList<UiSsoProviderOption> AvailableSsoProviders { get; private set; }

	public abstract bool IsOpenIdSingleSignOnEnabled();

	public void RequestSsoProviders()
	{
		ResultCode result = _ssoOptionsAvailabilityProvider.RequestSsoProviders(this);
		if (result != ResultCode.sOk)
			Trace.TraceError($"RequestSsoProviders call returned error: {result:X}");
	}

	bool ISsoRequestResult.OnResult(IList<SsoProviderOption> ssoProviders)
	{
		List<UiSsoProviderOption> options = [];
		bool unknownProvidersExist = false;
		foreach (SsoProviderOption ssoProvider in ssoProviders)
		{
			// Names match enum members without regard to case. A name that matches none is logged
			// and dropped.
			if (Enum.TryParse(ssoProvider.ProviderName, ignoreCase: true, out IdentityProviderId provider))
			{
				options.Add(new UiSsoProviderOption { IsAvailable = ssoProvider.IsAvailable, Provider = provider });
			}
			else
			{
				Trace.TraceWarning($"SSO provider {ssoProvider.ProviderName} is unknown");
				unknownProvidersExist = true;
			}
		}
		// Several unknown names still add just one Unknown option, and it is always marked
		// available.
		if (unknownProvidersExist)
			options.Add(CreateUnknownOption());

		string allOptRequests = string.Join(", ", options.Select(option => $"{option.Provider} is {(option.IsAvailable ? "" : "not ")}available"));
		Trace.TraceInformation($"SSO options request result: [{allOptRequests}]");

		// A new immutable list replaces the old one before the event, so handlers read the new
		// options.
		AvailableSsoProviders = [.. options];
		AvailableSsoProvidersChanged?.Invoke();
		return true;
	}

	public void Dispose()
	{
	}

	/// <summary>
	/// Requesting any interface type throws NotSupportedException.
	/// </summary>
	public T QueryInterface<T>() => throw new NotSupportedException();

	private UiSsoProviderOption CreateUnknownOption()
		=> new UiSsoProviderOption { IsAvailable = true, Provider = IdentityProviderId.Unknown };

	private readonly ISsoOptionsAvailabilityProvider _ssoOptionsAvailabilityProvider;
	private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.UcpCallbacks);
}
