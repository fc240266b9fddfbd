/*
 * Chat message offering two choices about the reserved code. Each command traces and then calls
 * the matching handler method, either activating or removing the code. The handler and wizard go
 * to the base class, and the commands reach the handler through its Handler property.
 */
using System.Windows.Input;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Kis.UI.HybridLicenseActivation.ViewModel;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages
{
    [UiEventStatistics]
    public sealed class LicenseTypeChangedToSubscriptionMessageItem : LicenseActivationMessageItem<IHybridActivationLicenseTypeChangedToSubscriptionHandler>
    {
        public LicenseTypeChangedToSubscriptionMessageItem(IHybridActivationLicenseTypeChangedToSubscriptionHandler handler, IWizardViewModel wizardViewModel)
            : base(handler, wizardViewModel)
        {
            ActivateReservedCodeCommand = new DelegateCommand(() =>
                                                              {
                                                                  // nameof(Handler) yields the literal text Handler,
                                                                  // not the handler's type name.
                                                                  Tracer.TraceInformation($"{nameof(Handler)}.ActivateReservedCode");
                                                                  Handler.ActivateReservedCode();
                                                              });
            RemoveReservedCodeCommand = new DelegateCommand(() =>
                                                            {
                                                                Tracer.TraceInformation($"{nameof(Handler)}.RemoveReservedCode");
                                                                Handler.RemoveReservedCode();
                                                            });
        }
        
        public ICommand ActivateReservedCodeCommand { get; }
        public ICommand RemoveReservedCodeCommand { get; }
    }
}
