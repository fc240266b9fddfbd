/*
 * Shows the step confirming that a license will be bound to the account, shown by masked email.
 * Continue calls the handler's `Confirm`, and switching user calls `SwitchUser`. Switching user is
 * disabled when the activation scenario is `ZalsalioSubscription`.
 */
using System.Windows.Input;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages
{
    [UiEventStatistics]
    public sealed class ConfirmLicenseBindingToAccountMessageItem : LicenseActivationMessageItem<IHybridActivationConfirmLicenseBindingToAccountHandler>
    {
        public ConfirmLicenseBindingToAccountMessageItem(IHybridActivationConfirmLicenseBindingToAccountHandler handler, IWizardViewModel wizardViewModel) : 
            base(handler, wizardViewModel)
        {
            // The handler fills the readonly field by reference, which the language allows only
            // inside the constructor.
            Handler.GetEmail(ref _maskedEmail);
            Tracer.TraceMethodInfo($"Account {_maskedEmail}");

            ContinueCommand = new DelegateCommand(() =>
            {
                System.Diagnostics.Trace.TraceInformation("Handler.Confirm()");
                Handler.Confirm();
            });
            // `CanExecute` compares the base class's `ActivationScenario` on each query, returning
            // false for `ZalsalioSubscription`.
            SwitchUserCommand = new DelegateCommand(() =>
            {
                System.Diagnostics.Trace.TraceInformation("Handler.SwitchUser()");
                Handler.SwitchUser();
            }, () => ActivationScenario != Platform.NativeInterop.Eka.Bl.ActivationScenarioType.ZalsalioSubscription);
        }
        
        public string MaskedEmail => _maskedEmail;
        
        public ICommand ContinueCommand { get; }
        
        public ICommand SwitchUserCommand { get; }
        
        private readonly string _maskedEmail;
    }
}
