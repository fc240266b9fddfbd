/*
 * Reports the state of the compromised phone number checker from
 * CompromisedPhoneNumbersStateService. The service's tile status is mapped to a
 * CompromisedPhoneCheckerExtendedState, once at construction and again on each tile-status event.
 * That value decides both availability and the feature state the base class caches. Assigning
 * ExtendedState raises the base change event only when the mapped value changes, and OnDisposed
 * detaches from the service event.
 */
using System;
using System.Threading;
using NorveVia.Kis.UI.PremiumServices.CompromisedAccounts.Services.StatesCalculator;
using NorveVia.Kis.UI.PremiumServices.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;
using NorveVia.Kis.UI.PremiumServices.ViewModel;

namespace NorveVia.Kis.UI.AIScamProtection.Scenarios.RemoteTM.ScamProtection.FeatureSetProvider.StateProviders;

public sealed class CompromisedPhoneStateProvider : BaseScamProtectionFeatureStateProvider
{
    private readonly CompromisedPhoneNumbersStateService _compromisedPhoneNumbersStateService;
    /// <summary>
    /// -1 means no extended state has been stored yet; the constructor's compare-exchange depends
    /// on it.
    /// </summary>
    private int _currentExtendedState = -1;

    public CompromisedPhoneStateProvider(
        CompromisedPhoneNumbersStateService compromisedPhoneNumbersStateService,
        IProtectionLevelProvider protectionLevelProvider)
        : base(protectionLevelProvider, ScamProtectionFeatureType.CompromisedPhoneNumberChecker)
    {
        this._compromisedPhoneNumbersStateService = Guard.EnsureArgumentIsNotNull(compromisedPhoneNumbersStateService, nameof (compromisedPhoneNumbersStateService));
        // The subscription is made before the current status is read, so a status delivered in
        // between is stored by the handler and kept by the compare-exchange below.
        this._compromisedPhoneNumbersStateService.CompromisedAccountTileStatusChangedEvent += new Action<CompromisedAccountTileStatus>(this.OnCompromisedAccountTileStatusChanged);
        CompromisedPhoneCheckerExtendedState state = this.GetExtendedState(this._compromisedPhoneNumbersStateService.GetCurrentState());
        // Direct exchange over the -1 marker avoids raising a change event during construction and
        // keeps any state already stored by the handler; tracing happens only when the marker was replaced.
        if (Interlocked.CompareExchange(ref this._currentExtendedState, (int) state, -1) >= 0)
            return;
        this.Tracer.TraceInformation($"ExtendedState: {(object) state}");
    }

    private void OnCompromisedAccountTileStatusChanged(
        CompromisedAccountTileStatus newState)
    {
        this.Tracer.TraceInformation($"New {(object) nameof (CompromisedAccountTileStatus)} state received: {(object) newState}");
        // The raw tile status is traced before mapping, so the log shows both the received value
        // and, if it changed, the resulting extended state.
        this.ExtendedState = this.GetExtendedState(newState);
    }

    public CompromisedPhoneCheckerExtendedState ExtendedState
    {
        get => (CompromisedPhoneCheckerExtendedState) this._currentExtendedState;
        private set
        {
            // Exchange returns the previous value; an unchanged state, such as NoPhones twice,
            // returns without tracing or raising the change event.
            if (Interlocked.Exchange(ref this._currentExtendedState, (int) value) == (int) value)
                return;
            this.Tracer.TraceInformation($"New ExtendedState: {(object) value}");
            this.RaiseScamProtectionFeatureStateChangedEvent();
        }
    }

    /// <summary>
    /// Unlike the other providers, the fallback here is ActionRequired, so NoPhones, Disabled,
    /// Unauthorized, RegisteringBrineno and NotAcceptedBrinenoAgreement all require action.
    /// BlockedInRegion is reported as Disabled. The base calls this only when IsFeatureAvailable is
    /// true, which already excludes NotApplicable.
    /// </summary>
    protected override ScamProtectionFeatureState GetFeatureState() => this.ExtendedState switch
    {
        CompromisedPhoneCheckerExtendedState.NotApplicable => ScamProtectionFeatureState.NotApplicable,
        CompromisedPhoneCheckerExtendedState.AllOk => ScamProtectionFeatureState.Completed,
        CompromisedPhoneCheckerExtendedState.Blocked => ScamProtectionFeatureState.Blocked,
        CompromisedPhoneCheckerExtendedState.BlockedInRegion => ScamProtectionFeatureState.Disabled,
        _ => ScamProtectionFeatureState.ActionRequired
    };

    /// <summary>
    /// Availability follows the mapped state, so any tile status that maps to NotApplicable hides
    /// the feature from the base state.
    /// </summary>
    protected override bool IsFeatureAvailable() => this.ExtendedState != CompromisedPhoneCheckerExtendedState.NotApplicable;

    protected override void OnDisposed() => this._compromisedPhoneNumbersStateService.CompromisedAccountTileStatusChangedEvent -= new Action<CompromisedAccountTileStatus>(this.OnCompromisedAccountTileStatusChanged);

    private CompromisedPhoneCheckerExtendedState GetExtendedState(
        CompromisedAccountTileStatus tileStatus)
    {
        // LicenseExpired is reported as Blocked and CountryRestrictions as BlockedInRegion; any
        // tile status not listed maps to NotApplicable, which makes the feature unavailable.
        switch (tileStatus)
        {
            case CompromisedAccountTileStatus.CountryRestrictions:
                return CompromisedPhoneCheckerExtendedState.BlockedInRegion;
            case CompromisedAccountTileStatus.LicenseExpired:
                return CompromisedPhoneCheckerExtendedState.Blocked;
            case CompromisedAccountTileStatus.NotAcceptedBrinenoAgreement:
                return CompromisedPhoneCheckerExtendedState.NotAcceptedBrinenoAgreement;
            case CompromisedAccountTileStatus.Unauthorized:
                return CompromisedPhoneCheckerExtendedState.Unauthorized;
            case CompromisedAccountTileStatus.RegisteringBrineno:
                return CompromisedPhoneCheckerExtendedState.RegisteringBrineno;
            case CompromisedAccountTileStatus.Disabled:
                return CompromisedPhoneCheckerExtendedState.Disabled;
            case CompromisedAccountTileStatus.NoCheckedNumbers:
                return CompromisedPhoneCheckerExtendedState.NoPhones;
            case CompromisedAccountTileStatus.HasCheckedNumbers:
                return CompromisedPhoneCheckerExtendedState.AllOk;
            default:
                return CompromisedPhoneCheckerExtendedState.NotApplicable;
        }
    }
}
