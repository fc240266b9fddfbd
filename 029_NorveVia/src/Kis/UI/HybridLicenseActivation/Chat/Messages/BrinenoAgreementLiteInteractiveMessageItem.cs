/*
 * Presents an interactive chat message that asks the user to accept a lite agreement during hybrid
 * license activation. Accepting records the agreement through the agreements manager synchronously
 * and then tells the handler to accept. Leaving the message by any exit tells the handler to
 * reject instead.
 */
using System.Windows.Input;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.Chat.Common;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Kis.UI.HybridLicenseActivation.TrackingAspects;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages;

[UiEventStatistics]
public sealed class BrinenoAgreementLiteInteractiveMessageItem : LicenseActivationMessageItem<IHybridActivationBrinenoAgreementAcceptanceHandler>
{
  public BrinenoAgreementLiteInteractiveMessageItem(IHybridActivationBrinenoAgreementAcceptanceHandler handler, IWizardViewModel wizardViewModel, AgreementsManager agreementsManager)
    : base(handler, wizardViewModel)
  {
    Guard.ArgumentIsNotNull(agreementsManager, argumentName: nameof(agreementsManager));

    // The agreement is recorded before Handler.Accept is called, so the agreements manager already
    // holds the acceptance when the handler reacts.
    AcceptCommand = new DelegateCommand(
      () =>
      {
        agreementsManager.AcceptAgreementSync(AgreementType.HybridMyDaldarioLite);
        Tracer.TraceInformation("User accepted MyDaldarioLite agreement");
        Handler.Accept();
      });

    // This is read once at construction, so a later change of agreement type on the handler is not
    // reflected here.
    IsExtendedVersion = handler.GetAgreementType() == BrinenoAgreementType.Extended;
  }

  /// <summary>
  /// Every exit, including a window close, counts as a rejection. Returning Custom rather than the
  /// base Default marks the exit as handled by this item.
  /// </summary>
  public override ExitBehaviour OnExit(bool isOnWindowClose)
  {
    Tracer.TraceInformation("Reject MyDaldarioLite agreement on exit");
    Handler.Reject();

    return ExitBehaviour.Custom;
  }

  public ICommand AcceptCommand { get; }

  public bool IsExtendedVersion { get; }
}
