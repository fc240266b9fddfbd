/*
 * Wraps another observer and forwards each state callback to it, while keeping its own set of the
 * agreements accepted during the flow. A subclass supplies the state machine, and the public
 * navigation methods only pass calls to it. When the flow finishes, the accepted set is first
 * handed to the update service and then the wrapped observer is notified. Going back clears
 * acceptance for the agreements it touches.
 */
using System.Collections.Generic;
using System.Diagnostics;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using System.Linq;
using NorveVia.UI.Core.Log;

namespace NorveVia.Kis.UI.Agreements.Tfu.Common.Services
{
  public abstract class BaseTfuStateLogic : ITfuStateObserver
  {
    protected static readonly ComponentTracer Trace = ComponentTracer.Get("SilentUpgrade");

    /// <summary>
    /// Receives every callback this class gets as an observer, unchanged.
    /// </summary>
    private readonly ITfuStateObserver _tfuStateObserver;

    private readonly ISilentUpdateService _tfuService;

    protected abstract BaseTfuStateMachine StateMachine { get; }

    /// <summary>
    /// Adding the same agreement twice leaves one entry. The set is sent to the update service only
    /// when the flow finishes.
    /// </summary>
    private readonly HashSet<AgreementType> _acceptedAgreements = [];

    public BaseTfuStateLogic(
      ITfuStateObserver tfuStateObserver,
      ISilentUpdateService tfuService)
    {
      Guard.ArgumentIsNotNull(tfuService);
      Guard.ArgumentIsNotNull(tfuStateObserver);

      _tfuService = tfuService;
      _tfuStateObserver = tfuStateObserver;
    }

    /// <summary>
    /// Through the interface this asks the wrapped observer, while the public method of the same
    /// name checks the local accepted set, so the answer depends on how it is called.
    /// </summary>
    bool ITfuStateObserver.IsAgreementAccepted(AgreementType agreementType)
    {
      return _tfuStateObserver.IsAgreementAccepted(agreementType);
    }

    void ITfuStateObserver.OnWelcome()
    {
      _tfuStateObserver.OnWelcome();
    }

    public void OnAgreementsForRead()
    {
      _tfuStateObserver.OnAgreementsForRead();
    }

    public void OnAgreementForRead(AgreementType agreementType)
    {
      _tfuStateObserver.OnAgreementForRead(agreementType);
    }

    void ITfuStateObserver.OnAgreementForAccept(AgreementType agreementType)
    {
      _tfuStateObserver.OnAgreementForAccept(agreementType);
    }

    void ITfuStateObserver.OnAgreementForAcceptOnly(AgreementType agreementType)
    {
      _tfuStateObserver.OnAgreementForAcceptOnly(agreementType);
    }

    void ITfuStateObserver.OnAgreementsForAccept()
    {
      _tfuStateObserver.OnAgreementsForAccept();
    }

    void ITfuStateObserver.OnAgreementDeclineConfirmation(AgreementType agreementType)
    {
      _tfuStateObserver.OnAgreementDeclineConfirmation(agreementType);
    }

    void ITfuStateObserver.OnFinished()
    {
      Trace.TraceInformation($"Finish: accept agreements: {string.Join(", ", _acceptedAgreements)}");

      // Acceptance is saved before the wrapped observer hears of the finish.
      _tfuService.SetAccepted(_acceptedAgreements);

      _tfuStateObserver.OnFinished();
    }

    public bool ShouldShowAgreementsInSeparatedStates => StateMachine.ShouldShowAgreementsInSeparatedStates;

    public bool HasAgreementsForAccept => StateMachine.AgreementsForAccept.Any();

    public void Continue()
    {
      StateMachine.Continue();
    }

    public void Finish()
    {
      StateMachine.Finish();
    }

    public bool IsAgreementChanged(AgreementType agreement)
    {
      return StateMachine.Agreements.Contains(agreement);
    }

    public bool IsAgreementAccepted(AgreementType agreementType)
    {
      return _acceptedAgreements.Contains(agreementType);
    }

    public void AcceptAgreement(AgreementType agreementType)
    {
      Trace.TraceInformation($"Add agreement {agreementType} to accepted");

      _acceptedAgreements.Add(agreementType);
    }

    public bool IsFirstAgreementForAccept(AgreementType agreementType)
    {
      // First() throws if no agreements await acceptance, so callers should check
      // HasAgreementsForAccept first.
      return StateMachine.AgreementsForAccept.First() == agreementType;
    }

    public bool CanBack()
    {
      return StateMachine.CanBack();
    }

    public void Back()
    {
      // Resetting on both sides of the move means that stepping back from agreement B to agreement
      // A drops both B and A from the accepted set.
      Guard.Assert(CanBack(), $"Can't move back");

      ResetCurrentAgreement();

      StateMachine.Back();

      ResetCurrentAgreement();
    }

    public AgreementType[] GetAgreementsForRead()
    {
      return StateMachine.GetAgreementsForRead();
    }

    public void ShowAgreementsForRead()
    {
      StateMachine.SwitchToAgreementsForRead();
    }

    public void ShowAgreementForRead(AgreementType agreementType)
    {
      StateMachine.SwitchToAgreementForRead(agreementType);
    }

    /// <summary>
    /// Subclasses can use this to force an agreement to be accepted again. Removing an agreement
    /// that is not in the set does nothing.
    /// </summary>
    protected void RemoveAgreementFromAccepted(AgreementType agreementType)
    {
      Trace.TraceInformation($"{agreementType} should be accepted again, remove it from accepted");

      _acceptedAgreements.Remove(agreementType);
    }

    private void ResetCurrentAgreement()
    {
      // Nothing is removed when the current state has no agreement awaiting acceptance.
      if (StateMachine.TryGetCurrentAgreementForAccept(out var currentAgreement))
      {
        RemoveAgreementFromAccepted(currentAgreement);
      }
    }
  }
}
