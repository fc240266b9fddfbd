/*
 * Reports the state of the compromised-accounts checker feature from
 * CompromisedAccountsStatesService. The service's state is mapped to a
 * CompromisedAccountsCheckerExtendedState, once at construction and again on each state-changed
 * event. That value drives both availability and the feature state returned to the base class. The
 * ExtendedState setter raises the base change event only when the mapped value changes, and
 * OnDisposed unsubscribes from the service.
 */
using System;
using System.Threading;
using NorveVia.Kis.UI.Services.CompromisedAccounts;
using NorveVia.Kis.UI.Services.CompromisedAccounts.StatesCalculator;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;
using NorveVia.Kis.UI.AIScamProtection;

namespace NorveVia.Kis.UI.AIScamProtection.Scenarios.RemoteTM.ScamProtection.FeatureSetProvider.StateProviders;

public sealed class CompromisedAccountsStateProvider : BaseScamProtectionFeatureStateProvider
{
    private readonly CompromisedAccountsStatesService _compromisedAccountsStatesService;
    /// <summary>
    /// -1 means nothing has been stored yet; the constructor's compare-exchange depends on it.
    /// </summary>
    private int _currentExtendedState = -1;

    public CompromisedAccountsStateProvider(
        CompromisedAccountsStatesService compromisedAccountsStatesService,
        IProtectionLevelProvider protectionLevelProvider)
        : base(protectionLevelProvider, ScamProtectionFeatureType.CompromisedAccountsChecker)
    {
        this._compromisedAccountsStatesService = Guard.EnsureArgumentIsNotNull(compromisedAccountsStatesService, nameof (compromisedAccountsStatesService));
        // The subscription is made before the current state is read, so a change arriving in
        // between is stored by the handler and kept by the compare-exchange below.
        this._compromisedAccountsStatesService.CompromisedAccountsStateChangedEvent += new Action<CompromisedAccountsState>(this.OnCompromisedAccountsStateChangedEvent);
        CompromisedAccountsCheckerExtendedState state = this.GetExtendedState(this._compromisedAccountsStatesService.GetCurrentState());
        // Direct compare-exchange keeps the constructor from raising a change event and stores only
        // over the -1 marker; tracing happens only when the old value was the -1 marker.
        if (Interlocked.CompareExchange(ref this._currentExtendedState, (int) state, -1) >= 0)
            return;
        this.Tracer.TraceInformation($"ExtendedState: {(object) state}");
    }

    public CompromisedAccountsCheckerExtendedState ExtendedState
    {
        get => (CompromisedAccountsCheckerExtendedState) this._currentExtendedState;
        private set
        {
            // Exchange returns the previous value, so a repeated state such as AllOk after AllOk
            // produces no trace and no change event.
            if (Interlocked.Exchange(ref this._currentExtendedState, (int) value) == (int) value)
                return;
            this.Tracer.TraceInformation($"New ExtendedState: {(object) value}");
            this.RaiseScamProtectionFeatureStateChangedEvent();
        }
    }

    /// <summary>
    /// The five setup-related states all require user action. For example, service state
    /// EnabledNone maps to NoEmails and then to ActionRequired, while Blocked stays Blocked.
    /// </summary>
    protected override ScamProtectionFeatureState GetFeatureState() => this.ExtendedState switch
    {
        CompromisedAccountsCheckerExtendedState.NotAcceptedBrinenoAgreement or
        CompromisedAccountsCheckerExtendedState.Unauthorized or
        CompromisedAccountsCheckerExtendedState.RegisteringBrineno or
        CompromisedAccountsCheckerExtendedState.Disabled or CompromisedAccountsCheckerExtendedState.NoEmails
          => ScamProtectionFeatureState.ActionRequired,
        CompromisedAccountsCheckerExtendedState.Blocked => ScamProtectionFeatureState.Blocked,
        CompromisedAccountsCheckerExtendedState.AllOk => ScamProtectionFeatureState.Completed,
        _ => ScamProtectionFeatureState.NotApplicable
    };

    /// <summary>
    /// Availability depends only on the mapped state, so service states NotAvailable and
    /// ManualCheckMode make the base report NotApplicable without calling GetFeatureState.
    /// </summary>
    protected override bool IsFeatureAvailable() => this.ExtendedState != CompromisedAccountsCheckerExtendedState.NotApplicable;

    protected override void OnDisposed() => this._compromisedAccountsStatesService.CompromisedAccountsStateChangedEvent -= new Action<CompromisedAccountsState>(this.OnCompromisedAccountsStateChangedEvent);

    private void OnCompromisedAccountsStateChangedEvent(
        CompromisedAccountsState newState)
    {
        this.Tracer.TraceInformation($"New {(object) nameof (CompromisedAccountsState)} state received: {(object) newState}");
        this.ExtendedState = this.GetExtendedState(newState);
    }

    private CompromisedAccountsCheckerExtendedState GetExtendedState(
        CompromisedAccountsState state)
    {
        // Any service state not listed falls through to AllOk, so it is reported as Completed.
        return state switch
        {
            CompromisedAccountsState.NotAvailable or CompromisedAccountsState.ManualCheckMode => CompromisedAccountsCheckerExtendedState.NotApplicable,
            CompromisedAccountsState.Blocked => CompromisedAccountsCheckerExtendedState.Blocked,
            CompromisedAccountsState.NotAcceptedBrinenoAgreement => CompromisedAccountsCheckerExtendedState.NotAcceptedBrinenoAgreement,
            CompromisedAccountsState.Unauthorized => CompromisedAccountsCheckerExtendedState.Unauthorized,
            CompromisedAccountsState.RegisteringBrineno => CompromisedAccountsCheckerExtendedState.RegisteringBrineno,
            CompromisedAccountsState.Disabled => CompromisedAccountsCheckerExtendedState.Disabled,
            CompromisedAccountsState.EnabledNone => CompromisedAccountsCheckerExtendedState.NoEmails,
            _ => CompromisedAccountsCheckerExtendedState.AllOk
        };
    }
}
