/*
 * Shows the step confirming an activation for a reason read once from the handler. The continue
 * button and a continued scenario both call `Confirm`. Leaving the step by any route other than
 * closing the window discards the activation through the handler. Cancelling asks for confirmation
 * only when the reason is `ConfirmConnectionToExistingLicense`.
 */
using System.Windows.Input;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.Chat.ViewModel;
using NorveVia.Kis.UI.Chat.Common;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Mvvm;
namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages
{
    [UiEventStatistics]
    public sealed class ConfirmActivationMessageItem : LicenseActivationMessageItem<IHybridActivationConfirmingHandler>
    {
        public ConfirmActivationMessageItem(IHybridActivationConfirmingHandler handler, IWizardViewModel wizardViewModel) : base(handler, wizardViewModel)
        {
            Handler.GetConfirmationReason(out var reason);
            Reason = reason;
            ContinueCommand = new DelegateCommand(() =>
            {
                Tracer.TraceInformation("Handler.Continue");
                Handler.Confirm();
            });
            Tracer.TraceInformation($"Confirm activation reason: {Reason}");
        }

        public ActivationConfirmationReason Reason { get; }
        public ICommand ContinueCommand { get; }

        public override bool ShouldConfirmExit => true;

        public override bool ShouldConfirmCancel => Reason == ActivationConfirmationReason.ConfirmConnectionToExistingLicense;

        /// <summary>
        /// Returns a cancel-authorization confirmation exactly when `ShouldConfirmCancel` is true,
        /// and otherwise defers to the base object.
        /// </summary>
        public override ChatConfirmationObject GetConfirmationObject() =>
            ShouldConfirmCancel ? new ChatConfirmationObject(ConfirmationType.CancelAuthorization) : base.GetConfirmationObject();

        /// <summary>
        /// On window close it returns `Default` without calling `Discard`. Any other exit calls
        /// `Discard` first and then reports `Custom`.
        /// </summary>
        public override ExitBehaviour OnExit(bool isOnWindowClose)
        {
            if (isOnWindowClose)
            {
                return ExitBehaviour.Default;
            }

            Tracer.TraceInformation("Handler.Discard on exit");
            Handler.Discard();
            return ExitBehaviour.Custom;
        }

        public override void OnContinueScenario()
        {
            Tracer.TraceInformation("Handler.Continue on continue scenario");
            Handler.Confirm();
        }
    }
}
