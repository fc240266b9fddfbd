/*
 * Handles a WhatsNewConfirmation by posting work to the UI thread that traces the request and asks
 * WhatsNewNavigationController to show What's New through the base class's interaction request.
 */
namespace NorveVia.Ksde.UI.WhatsNew.Service {
    using NorveVia.Ksde.UI.Services.Confirmations;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.UiKit.Interactivity;
    using NorveVia.UI.Framework.Threading.Executing;
    using ViewModel;

    public sealed class WhatsNewConfirmationHandler : ConfirmationHandler<WhatsNewConfirmation> {
        private readonly WhatsNewNavigationController _whatsNewNavigationController;

        public WhatsNewConfirmationHandler(InteractionRequest<WhatsNewConfirmation> interactionRequest,
            WhatsNewNavigationController whatsNewNavigationController)
            : base(interactionRequest) {
            Guard.ArgumentIsNotNull(whatsNewNavigationController);

            _whatsNewNavigationController = whatsNewNavigationController;
        }

        protected override void RaiseConfirmation(WhatsNewConfirmation confirmation) {
            // Posted asynchronously, so RaiseConfirmation returns before the view is shown; the
            // confirmation itself is used only for its type name in the trace.
            Executers.InUiAsync(() => {
                Tracer.TraceInformation($"Raising interaction request for {confirmation.GetType().Name} confirmation");
                _whatsNewNavigationController.ShowWhatsNewRequest(_interactionRequest);
            });
        }
    }
}
