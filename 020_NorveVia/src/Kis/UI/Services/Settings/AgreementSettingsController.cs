/*
 * Holds pending agreement acceptance edits in memory and writes them to AgreementsManager in one
 * batch. ModifyAgreement records a change only when it differs from what GetEnabled currently
 * reports. A change that flips an agreement back removes the earlier pending entry instead of
 * adding a new one. GetEnabled answers from the pending list first and falls back to the manager.
 * ApplyAgreementsAcceptance splits the pending entries into accepted and non-accepted lists and
 * stores them; a successful store or RevertChanges clears the list and raises HasChangesChanged
 * and Changed. Several generic settings members that take or reset a whole AgreementsManager throw
 * NotSupportedException.
 */
namespace NorveVia.Kis.UI.Services.Settings;

using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.UI.Shell.Services.Trace;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.Settings;

/// <summary>
/// Provides an interface for managing the agreement settings
/// </summary>
/// <remarks>
/// This class is not thread safe
/// </remarks>
public partial class AgreementSettingsController : ISettingsWithEnabled<AgreementsManager>
{
    private readonly AgreementsManager _agreementsManager;
    /// <summary>
    /// Pending edits in the order they were made. Through ModifyAgreement at most one entry per
    /// agreement type remains, because an opposite edit for the same type removes the existing
    /// entry rather than adding a second one.
    /// </summary>
    private readonly List<AgreementAction> _modifyActions = new List<AgreementAction>();
    private readonly ComponentTracer Tracer = ComponentTracer.Get("AgreementSettingsController");

    /// <summary>
    /// Initializes a new instance of the <see cref="AgreementSettingsController"/> class.
    /// </summary>
    /// <param name="agreementsManager">Manager for working with agreements.</param>
    public AgreementSettingsController(AgreementsManager agreementsManager)
    {
        Guard.ArgumentIsNotNull(agreementsManager);

        // Marks the controller as bulk-applying: edits accumulate in _modifyActions until
        // ApplyChanges or ApplyChangesSync stores them together.
        IsBulkApply = true;

        this._agreementsManager = agreementsManager;
        // The subscription goes through WeakEventHandler.Wrap, which is also given a lambda that
        // removes the wrapped handler from the manager's event.
        this._agreementsManager.OnAgreementAcceptanceChanged += WeakEventHandler
            .Wrap<AgreementAcceptanceEventArgs>(this.OnAgreementAcceptanceChanged, eh => agreementsManager.OnAgreementAcceptanceChanged -= eh);
    }

    /// <summary>
    /// Stores agreements acceptance
    /// </summary>
    /// <returns>The result of operation</returns>
    public ResultCode ApplyAgreementsAcceptance()
    {
        var acceptedAgreements = new List<AgreementType>();
        var nonAcceptedAgreements = new List<AgreementType>();

        foreach (AgreementAction agreement in this._modifyActions)
        {
            this.Tracer.TraceMethodInfo($"Add acceptance for {agreement.Type}: {agreement.IsAccepted}");

            if (agreement.IsAccepted)
            {
                acceptedAgreements.Add(agreement.Type);
            }
            else
            {
                nonAcceptedAgreements.Add(agreement.Type);
            }
        }

        // With no pending edits, the manager is not called and eInvalidArgument is returned. This
        // happens, for example, when ApplyChanges runs before any edit, or after every edit was
        // toggled back.
        if (!acceptedAgreements.Any() && !nonAcceptedAgreements.Any())
        {
            this.Tracer.TraceMethodWarning("Try store empty");
            return ResultCode.eInvalidArgument;
        }

        var result = this._agreementsManager.SetAcceptancesSync(acceptedAgreements, nonAcceptedAgreements);

        if (result)
        {
            ClearState();
            return ResultCode.sOk;
        }

        // On failure the pending list is kept. GetEnabled therefore still reports the edited
        // values, and the caller can apply again or call RevertChanges.
        return ResultCode.eFail;
    }

    /// <inheritdoc/>
    public SettingsKind SettingsKind { get; }

    /// <summary>
    /// Gets a value indicating whether platform is in GDPR region
    /// </summary>
    public bool IsGdprRegion => this._agreementsManager.IsGdprRegion;

    /// <inheritdoc/>
    /// <exception cref="NotSupportedException">Always throws this exception.</exception>
    public bool IsDefault => throw new NotSupportedException();

    /// <inheritdoc/>
    public AgreementsManager GetSettings()
    {
        return this._agreementsManager;
    }

    /// <inheritdoc/>
    public AgreementsManager GetOriginalSettings()
    {
        // Both getters return the same live manager, and there is no separate original snapshot,
        // because pending edits live in _modifyActions and not in the manager.
        return this._agreementsManager;
    }

    /// <inheritdoc/>
    /// <remarks>
    /// This method isn't supported. Use <see cref="ModifyAgreement(AgreementType,bool)"/> instead.
    /// </remarks>
    public void Apply(Func<AgreementsManager, AgreementsManager> settingsChange, SettingsSecurityLevel? level = null)
    {
        throw new NotSupportedException($"Use {nameof(ModifyAgreement)}(AgreementType agreementType, bool isAccepted)");
    }

    /// <summary>
    /// Modifies the state of the agreement acceptance.
    /// </summary>
    /// <param name="agreementType">Agreement type.</param>
    /// <param name="isAccepted">True if the agreement is accepted.</param>
    public void ModifyAgreement(AgreementType agreementType, bool isAccepted)
    {
        // GetEnabled already includes pending edits. Setting a value that is already reported
        // therefore adds nothing and raises no events.
        if (GetEnabled(agreementType) == isAccepted)
        {
            return;
        }

        this.Tracer.TraceInformation($"ModifyAgreement: type: {agreementType}, isAccepted: {isAccepted}");

        UpdateModifyActions(agreementType, isAccepted);
        RaiseHasChangesChanged();
        RaiseChanged();
    }

    /// <summary>
    /// Example: the manager reports agreement A as accepted, so ModifyAgreement(A, false) adds (A,
    /// false). A later ModifyAgreement(A, true) finds that entry, because its IsAccepted differs,
    /// and removes it. No pending change for A is left, and HasChanges becomes false.
    /// </summary>
    private void UpdateModifyActions(AgreementType agreementType, bool isAccepted)
    {
        AgreementAction? actionWithType = this._modifyActions.FirstOrDefault(action => action.Type == agreementType && action.IsAccepted != isAccepted);

        if (actionWithType != null)
        {
            this._modifyActions.Remove(actionWithType);
            return;
        }

        this._modifyActions.Add(new AgreementAction(agreementType, isAccepted));
    }

    /// <inheritdoc/>
    public void ResetSettingsToDefault()
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc/>
    public AgreementsManager GetResetLevelSettings()
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc/>
    public event EventHandler? Changed;

    /// <inheritdoc/>
    public bool IsBulkApply { get; set; }

    /// <inheritdoc/>
    /// <exception cref="NotSupportedException">Always throws this exception.</exception>
    /// <remarks>
    /// To get state use method <see cref="GetEnabled(AgreementType)"/>.
    /// To set state use <see cref="ModifyAgreement(AgreementType,bool)"/> method.
    /// </remarks>
    public bool Enabled
    {
        // There is no single enabled value here, because each agreement type has its own
        // acceptance state.
        get => throw new NotSupportedException($"Use {nameof(GetEnabled)}(AgreementType agreementType) method");
        set => throw new NotSupportedException($"Use {nameof(ModifyAgreement)}(AgreementType agreementType, bool isAccepted)");
    }

    /// <inheritdoc/>
    bool IEnableable.IsEnableSupported => false;

    /// <inheritdoc/>
    /// <remarks>
    /// To set state use <see cref="ModifyAgreement(AgreementType,bool)"/> method.
    /// </remarks>
    public bool GetEnabled(AgreementType agreementType)
    {
        // Pending edits override the manager's stored state. Last is used so that the newest entry
        // for a type wins if several exist.
        if (this._modifyActions.Any(x => x.Type == agreementType))
        {
            if (this._modifyActions.Last(x => x.Type == agreementType).IsAccepted)
            {
                this.Tracer.TraceInformation($"GetEnabled: {agreementType} true from modifyActions");
                return true;
            }

            this.Tracer.TraceInformation($"GetEnabled: {agreementType} false from modifyActions");
            return false;
        }

        var isAccepted = this._agreementsManager.IsAgreementAccepted(agreementType);
        this.Tracer.TraceInformation($"GetEnabled: {agreementType} {isAccepted} from AgreementManager");
        return isAccepted;
    }

    /// <inheritdoc/>
    public bool HasChanges => this._modifyActions.Any();

    /// <inheritdoc/>
    public bool SaveInProgress => false;

    /// <inheritdoc/>
    public event EventHandler? HasChangesChanged;

    /// <inheritdoc/>
    public void ApplyChangesSync() => ApplyAgreementsAcceptance();

    /// <inheritdoc/>
    public void ApplyChanges() => ApplyAgreementsAcceptance();

    /// <inheritdoc/>
    public void RevertChanges()
    {
        this.Tracer.TraceInformation($"RevertChanges for {this._modifyActions.Count} modifyActions");

        ClearState();
    }

    /// <summary>
    /// Shared by a successful apply and by RevertChanges. Raising both events lets bound views
    /// re-read GetEnabled, which now falls back to the manager's stored state.
    /// </summary>
    private void ClearState()
    {
        this._modifyActions.Clear();
        RaiseHasChangesChanged();
        RaiseChanged();
    }

    /// <summary>
    /// Both events are posted through Executers.InUiAsync so that subscribers run on the UI thread.
    /// Changed is raised with a null sender, while HasChangesChanged passes this controller.
    /// </summary>
    private void RaiseChanged() => Executers.InUiAsync(() => { Changed?.Invoke(null, EventArgs.Empty); });

    private void RaiseHasChangesChanged() => Executers.InUiAsync(() => { HasChangesChanged?.Invoke(this, EventArgs.Empty); });

    /// <summary>
    /// One pending edit: the agreement type and the acceptance value requested for it.
    /// </summary>
    private class AgreementAction
    {
        public AgreementAction(AgreementType type, bool isAccepted)
        {
            this.Type = type;
            this.IsAccepted = isAccepted;
        }

        public AgreementType Type { get; }

        public bool IsAccepted { get; }
    }
}
