/*
 * A chat message that confirms a switch to the account whose masked email the handler supplies.
 * Going back, through the command or the Back override, asks the handler to try another code.
 */
using System.Windows.Input;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Kis.UI.HybridLicenseActivation.TrackingAspects;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages;

[UiEventStatistics]
public sealed class LicenseFromOtherAccountMessageItem : LicenseActivationMessageItem<IHybridActivationLicenseFromOtherAccountHandler>
{
  private readonly string _maskedEmail;

  public LicenseFromOtherAccountMessageItem(
    IHybridActivationLicenseFromOtherAccountHandler handler,
    IWizardViewModel wizardViewModel,
    ITaskManager taskManager)
    : base(handler, wizardViewModel)
  {
    Guard.ArgumentIsNotNull(taskManager);
    // The handler fills the email through the ref argument, and the guard asserts the boolean it
    // returns. Because the field is readonly, this constructor is its only writer.
    Guard.Assert(Handler.GetMaskedEmail(ref _maskedEmail));

    Tracer.TraceInformation($"Confirm account switch to {_maskedEmail}");

    BackCommand = new DelegateCommand(Back);
  }

  public string MaskedEmail => _maskedEmail;

  public ICommand BackCommand { get; }

  public override void Back()
  {
    Tracer.TraceInformation("Try another code on back");
    Handler.TryAnotherCode();
  }
}
