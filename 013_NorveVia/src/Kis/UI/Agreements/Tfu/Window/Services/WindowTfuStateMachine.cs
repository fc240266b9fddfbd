using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Agreements.Tfu.Common.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Agreements.Tfu.Window.Services;

/// <summary>
/// Window variant of the TFU state machine. RussianTermsOfUse is accepted before the welcome step,
/// and the other agreements after it. RussianTermsOfPersonalData can also be shown as a checkbox
/// right after welcome.
/// </summary>
public sealed class WindowTfuStateMachine : BaseTfuStateMachine
{
  private readonly IWindowTfuStateObserver _windowObserver;

  public WindowTfuStateMachine(IWindowTfuStateObserver observer, AgreementsManager agreementsManager, ProductEnvironment productEnvironment)
    : base(observer, agreementsManager, productEnvironment)
  {
    _windowObserver = Guard.EnsureArgumentIsNotNull(observer);
  }

  public override void Continue()
  {
    // From Welcome, a pending RussianTermsOfPersonalData goes to the checkbox state when
    // agreements are not shown in separate states. The observer is told which agreement is
    // involved. Every other case follows the base transitions.
    if (CurrentState == TfuState.Welcome && _agreementsForAccept.Any(agr => agr == AgreementType.RussianTermsOfPersonalData) && !ShouldShowAgreementsInSeparatedStates)
    {
      Switch(TfuState.AgreementForAcceptCheckBox, () => _windowObserver.OnAgreementsForAcceptCheckBox(AgreementType.RussianTermsOfPersonalData), false);
      return;
    }

    base.Continue();            
  }

  /// <summary>
  /// GroupBy keeps the original order within each group. For example, [RussianTermsOfPersonalData,
  /// RussianTermsOfUse] gives [RussianTermsOfUse] before welcome and [RussianTermsOfPersonalData]
  /// after it.
  /// </summary>
  protected override void Split(IReadOnlyList<AgreementType>? agreementsForAccept, out IReadOnlyList<AgreementType> acceptBeforeWelcome, out IReadOnlyList<AgreementType> acceptAfterWelcome)
  {
    var splittedAgreements = agreementsForAccept.GroupBy(ShouldAcceptBeforeWelcome);

    // A group with no members is missing from the grouping, so that side gets an empty array
    // instead of null.
    acceptBeforeWelcome = splittedAgreements.FirstOrDefault(x => x.Key)?.ToArray() ?? Array.Empty<AgreementType>();
    acceptAfterWelcome = splittedAgreements.FirstOrDefault(x => !x.Key)?.ToArray() ?? Array.Empty<AgreementType>();
  }

  private bool ShouldAcceptBeforeWelcome(AgreementType agreement) => agreement == AgreementType.RussianTermsOfUse;
}
