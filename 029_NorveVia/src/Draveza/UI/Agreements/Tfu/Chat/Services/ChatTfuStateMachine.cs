/*
 * Drives the chat form of the agreements flow on top of BaseTfuStateMachine and changes how the
 * Welcome and AgreementsForRead steps move on. Split puts every agreement to accept after Welcome
 * and none before it. From Welcome with nothing to accept, Continue jumps straight to the read
 * list. From AgreementsForRead, Continue finishes the flow; in every other case it defers to the
 * base. SwitchToLastState shows the read list if there is one, otherwise it finishes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Agreements.Tfu.Common.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Agreements;

namespace NorveVia.Kis.UI.Agreements.Tfu.Chat.Services;

public sealed class ChatTfuStateMachine : BaseTfuStateMachine
{
  public ChatTfuStateMachine(
    ITfuStateObserver observer,
    AgreementsManager agreementsManager,
    ProductEnvironment productEnvironment)
    : base(observer,
           agreementsManager,
           productEnvironment)
  {
    // With nothing to accept or read, the flow finishes at once; only a trace is written, the observer is not told.
    if (!_agreementsForAccept.Any()
        && !_agreementsForRead.Any())
    {
      Switch(TfuState.Finished,
             () => Trace.TraceInformation("Finish due there are no agreements to read and accept"),
             canBack: false,
             isBackSwitch: false);
    }
  }

  protected override void SwitchToLastState()
  {
    if (_agreementsForRead.Any())
    {
      Switch(TfuState.AgreementsForRead,
             _observer.OnAgreementsForRead,
             canBack: false,
             isBackSwitch: false);
    }
    else
    {
      Finish();
    }
  }

  public override void Continue()
  {
    if (CurrentState == TfuState.Welcome)
    {
      if (!_agreementsForAccept.Any())
      {
        SwitchToAgreementsForRead();
        return;
      }
    }
    else if (CurrentState == TfuState.AgreementsForRead)
    {
      Finish();
      return;
    }

    base.Continue();
  }

  protected override void Split(
    IReadOnlyList<AgreementType> agreementsForAccept,
    out IReadOnlyList<AgreementType> acceptBeforeWelcome,
    out IReadOnlyList<AgreementType> acceptAfterWelcome)
  {
    acceptBeforeWelcome = Array.Empty<AgreementType>();
    // ToArray copies the input, so later changes to the caller's list do not reach this split.
    acceptAfterWelcome = agreementsForAccept.ToArray();
  }
}
