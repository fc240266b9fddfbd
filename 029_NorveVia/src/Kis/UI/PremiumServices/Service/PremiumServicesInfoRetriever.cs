/*
 * Serves contacts requests for the active license through a throttle. RetrieveContacts stores the
 * caller's callback as pending and asks the throttle to run. The throttled action takes the
 * pending callback, clears it and sends the request with the license number read at that moment.
 * License state changes also ask the throttle to run, so a request still waiting picks up the new
 * number, while one already sent is not repeated.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.PremiumServices.Service
{
  public sealed class PremiumServicesInfoRetriever
  {
    private readonly LicensePremiumServicesContactsRequestCallback _nativeCallback;

    private readonly ExecutionThrottle _requestThrottle;

    private readonly IActiveLicenseStateProvider _activeLicenseStateProvider;

    private readonly ComponentTracer _tracer;

    /// <summary>
    /// At most one callback waits; a later RetrieveContacts call replaces an earlier one that has
    /// not run yet.
    /// </summary>
    private Option<IRetrieveContactsCallback> _pendingCallback = Option.None<IRetrieveContactsCallback>();

    public PremiumServicesInfoRetriever(IActiveLicenseStateProvider activeLicenseStateProvider, LicensePremiumServicesContactsRequestCallback nativeCallback)
    {
        Guard.ArgumentIsNotNull(activeLicenseStateProvider, null, nameof(activeLicenseStateProvider));
        Guard.ArgumentIsNotNull(nativeCallback, null, nameof(nativeCallback));

        _activeLicenseStateProvider = activeLicenseStateProvider;
        _nativeCallback = nativeCallback;

        _tracer = ComponentTracer.Get(this, false);
        _requestThrottle = new ExecutionThrottle(RetrieveContactsFromServiceOrRequestActiveLicense);

        _activeLicenseStateProvider.LicenseStateChanged += OnLicenseStateChanged;
    }

    public void RetrieveContacts(IRetrieveContactsCallback callback)
    {
        _tracer.TraceInformation("Try retrieve contacts");

        _pendingCallback = Option.Some(callback);

        _requestThrottle.RequestExecution();
    }

    private void RetrieveContactsFromServiceOrRequestActiveLicense()
    {
        _tracer.TraceInformation(nameof(RetrieveContactsFromServiceOrRequestActiveLicense));

        // The license number is read when the throttled action runs, not when RetrieveContacts was
        // called; with no pending callback, OnCallbackMissing runs instead and only logs.
        _pendingCallback.Do(callback => RetrieveContactsFromService(callback, _activeLicenseStateProvider.LicenseNumber)).Otherwise(OnCallbackMissing);
    }

    private void RetrieveContactsFromService(IRetrieveContactsCallback callback, string licenseId)
    {
        _tracer.TraceInformation("Retrieve contacts from service");

        // Cleared before the native call so that later license state changes find nothing pending
        // and do not resend the request.
        _pendingCallback = Option.None<IRetrieveContactsCallback>();

        _nativeCallback.Execute(callback, licenseId);
    }

    private void OnLicenseStateChanged(object? sender, EventArgs e)
    {
        _tracer.TraceInformation("Active license state changed");

        _requestThrottle.RequestExecution();
    }

    private void OnCallbackMissing()
    {
        _tracer.TraceInformation("Retrieve contacts already executed");
    }
  }
}
