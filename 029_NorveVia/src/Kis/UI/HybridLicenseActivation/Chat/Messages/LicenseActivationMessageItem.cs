/*
 * Adds a cancel command and a scenario-completion helper to handler-aware activation messages, and
 * both forward to the wizard view model. CompleteScenario defaults to leaving the wizard and
 * reporting success, so callers pass false only to change that.
 */
using System.Windows.Input;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages;

public abstract class LicenseActivationMessageItem<THandler> : LicenseActivationHandlerAwareBaseMessageItem<THandler> where THandler : class, IHybridActivationHandler
{
  protected LicenseActivationMessageItem(THandler handler, IWizardViewModel wizardViewModel) : base(handler, wizardViewModel)
  {
    CancelCommand = new DelegateCommand(Cancel);
  }

  public ICommand CancelCommand { get; }

  protected void CompleteScenario(bool navigateFromWizard = true, bool isSuccesfully = true) => WizardViewModel.CompleteScenario(navigateFromWizard, isSuccesfully);

  protected void Cancel() => WizardViewModel.Cancel();
}
