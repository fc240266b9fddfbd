/*
 * Keeps one snapshot of the active license's state and check data, fed by the license manager's
 * active-license-changed event, and raises Changed only when that snapshot really differs. The
 * constructor subscribes to the event first and then seeds the snapshot by passing the queried
 * state through the same handler, so initial and live values follow one path. Every update and
 * every GetState call runs under SyncRoot, which is public so restrictors and the supervisor can
 * lock the same object. The snapshot is an immutable record that is replaced through `with`, never
 * mutated in place.
 */
using NorveVia.Kis.BL.Account.Providers;
using NorveVia.Kis.BL.Account.Services.Restrictors;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Tracing;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;
using System;
using System.Diagnostics;

namespace NorveVia.Kis.BL.Account.Services;

/// <summary>
/// Facade for <see cref="ILicenseManager"/>. It simplifies state retrieving and provides a single event for detecting license status changes.
/// </summary>
public sealed class LicenseManagerFacade : ILicenseManagerFacade
{
    public LicenseManagerFacade(
        ILicenseManager licenseManager,
        LicenseManagerEventsSubscription licenseManagerEventsSubscription)
    {
        Guard.ArgumentIsNotNull(licenseManagerEventsSubscription);
        Guard.ArgumentIsNotNull(licenseManager);

        Trace.TraceInformation("Creating LicenseManagerFacade");

        _licenseManagerEventsSubscription = licenseManagerEventsSubscription;
        _licenseManager = licenseManager;

        // The new state has no ActiveLicense, so GetState returns null and Dispatch stays silent
        // until a first value arrives.
        _licenseManagerFacadeState = new();

        _licenseManagerEventsSubscription.OnActiveLicenseStateChangedEvent += OnActiveLicenseStateChanged;

        LicenseState state = default;
        LicenseCheckData data = default;
        // If this query fails, the snapshot stays empty until the first change event arrives.
        if(_licenseManager.GetActiveLicenseState(out state, out data))
        {
            Trace.TraceInformation("Successfully receive active license state");

            OnActiveLicenseStateChanged(state, data);
        }
        else
        {
            Trace.TraceWarning("Fail to get active license state");
        }
    }

    /// <summary>
    /// This is the shared lock for the snapshot, for account-type updates in
    /// AccountTypeLicenseRestrictor and for the supervisor's checks.
    /// </summary>
    public object SyncRoot { get; } = new();

    /// <summary>
    /// It starts as an empty delegate, so Dispatch can invoke it without a null check.
    /// </summary>
    public event DataEventHandler<LicenseManagerFacadeState> Changed = EmptyDelegate.For<DataEventHandler<LicenseManagerFacadeState>>();

    public LicenseManagerFacadeState GetState()
    {
        lock (SyncRoot)
        {
            // Because the record is replaced and not changed, reading the reference once gives a
            // consistent view; ReservedLicense is carried over unchanged by `with`.
            LicenseManagerFacadeState copy = _licenseManagerFacadeState;

            PrimaryLicenseState primaryLicenseStateCopy = copy.ActiveLicense;

            // With no active license the result is null and not an empty state; otherwise
            // ActiveLicense is rebuilt with Data taken from DeepCopyEkaStruct instead of the held
            // reference.
            LicenseManagerFacadeState result = primaryLicenseStateCopy is null
                ? null
                : copy with { ActiveLicense = primaryLicenseStateCopy with { Data = (LicenseCheckData)primaryLicenseStateCopy.Data.DeepCopyEkaStruct() } };

            return result;
        }
    }

    private ComponentTracer Trace { get; } = ComponentTracer.Get(CoreTraceComponents.LicenseManagerFacade);

    private void OnActiveLicenseStateChanged(LicenseState state, EkaStruct data)
    {
        lock (SyncRoot)
        {
            TraceDispatch(state, data);
        }
    }

    private void TraceDispatch(LicenseState state, EkaStruct data)
    {
        using (DisposableMemberTracer localTracer = Trace.GetDisposableMemberTracer("updateActiveLicenseState event"))
        {
            // Any payload other than LicenseCheckData is rejected by the guard, which reports its
            // SerId.
            LicenseCheckData licenseCheckData = Guard.EnsureArgumentIsInstanceOfType<LicenseCheckData>(
                data,
                $"Unknown eka struct: {data.SerId}");

            // The first value always dispatches, even if it equals a default.
            if(_licenseManagerFacadeState.ActiveLicense == null)
            {
                _licenseManagerFacadeState = _licenseManagerFacadeState with { ActiveLicense = new PrimaryLicenseState
                {
                    State = state,
                    Data = licenseCheckData
                }};

                Dispatch();
            }
            else
            {
                // State and Data are compared separately; either difference, or both, replaces the
                // record and leads to exactly one Dispatch. For example, the same state with new
                // Data gives one Changed event.
                bool isActiveLicenseChanged = false;
                if (_licenseManagerFacadeState.ActiveLicense.State != state)
                {
                    _licenseManagerFacadeState = _licenseManagerFacadeState with
                    {
                        ActiveLicense = _licenseManagerFacadeState.ActiveLicense
                                            with
                                        { State = state }
                    };

                    isActiveLicenseChanged = true;
                }

                // Data is compared with LicenseCheckData.Equals, so an identical payload raises no
                // event.
                if (!_licenseManagerFacadeState.ActiveLicense.Data.Equals(licenseCheckData))
                {
                    _licenseManagerFacadeState = _licenseManagerFacadeState with
                    {
                        ActiveLicense = _licenseManagerFacadeState.ActiveLicense
                                            with
                                        { Data = licenseCheckData }
                    };

                    isActiveLicenseChanged = true;
                }

                if (isActiveLicenseChanged)
                {
                    localTracer.TraceInformation("Active license was changed");

                    Dispatch();
                }
            }
        }
    }

    private void Dispatch()
    {
        if (_licenseManagerFacadeState.ActiveLicense != null)
        {
            Trace.TraceInformation("onChanged event.");

            // Handlers run while SyncRoot is still held, and they receive the live record rather
            // than a GetState copy.
            Changed(this, new DataEventArgs<LicenseManagerFacadeState>(_licenseManagerFacadeState));

            Trace.TraceInformation("onChanged completed");
        }
    }

    /// <summary>
    /// This field is replaced only under SyncRoot.
    /// </summary>
    private LicenseManagerFacadeState _licenseManagerFacadeState;

    private readonly ILicenseManager _licenseManager;

    private readonly LicenseManagerEventsSubscription _licenseManagerEventsSubscription;
}
