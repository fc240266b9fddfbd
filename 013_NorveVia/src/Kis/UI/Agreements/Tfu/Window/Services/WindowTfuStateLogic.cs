/*
 * Joins the shared TFU state logic to the window state machine. It passes itself to the machine
 * factory as the machine's observer, and forwards the window-only checkbox notification to the
 * real observer.
 */
using System;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Agreements.Tfu.Common.Services;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Agreements.Tfu.Window.Services;

public sealed class WindowTfuStateLogic : BaseTfuStateLogic, IWindowTfuStateObserver
{
  [NotNull, ItemNotNull]
  private readonly IWindowTfuStateObserver _windowTfuStateObserver;
  [NotNull]
  private readonly WindowTfuStateMachine _windowTfuStateMachine;

  public WindowTfuStateLogic(IWindowTfuStateObserver windowTfuStateObserver,
    ISilentUpdateService tfuService,
    Func<IWindowTfuStateObserver, WindowTfuStateMachine> stateMachine)
    : base(windowTfuStateObserver, tfuService)
  {
    _windowTfuStateObserver = Guard.EnsureArgumentIsNotNull(windowTfuStateObserver);
    // The observer field is set before the factory gets this. So any call back from the machine
    // during construction already has a target.
    _windowTfuStateMachine = Guard.EnsureArgumentIsNotNull(stateMachine(this));
  }

  /// <summary>
  /// Gives the base logic the window machine built in the constructor.
  /// </summary>
  protected override BaseTfuStateMachine StateMachine => _windowTfuStateMachine;

  public void OnAgreementsForAcceptCheckBox([NotNull] AgreementType agreementType)
  {
    _windowTfuStateObserver.OnAgreementsForAcceptCheckBox(agreementType);
  }
}
