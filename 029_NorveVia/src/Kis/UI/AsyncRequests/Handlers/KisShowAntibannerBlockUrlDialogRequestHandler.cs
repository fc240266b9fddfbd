/*
 * Opens the anti-banner dialog for the URL that was blocked, taken from the request's DenyUrl. The
 * request is marked successful as soon as the navigator call returns, so the sender gets its reply
 * without any further user interaction being awaited here.
 */
using NorveVia.Kis.UI.AsyncRequests.Common;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.AsyncRequests.Handlers
{
    public sealed class KisShowAntibannerBlockUrlDialogRequestHandler
    {
        public KisShowAntibannerBlockUrlDialogRequestHandler(ViewNavigator viewNavigator)
        {
            _viewNavigator = Guard.EnsureIsNotNull(viewNavigator, null, nameof(viewNavigator));
        }

        public ICancellable Process(ShowAntibannerBlockUrlDialogRequest request, IResponseSender responseSender)
        {
            _viewNavigator.ShowAntiBannerBlockUrlDialog(request.DenyUrl);

            // The wrapper is needed to return an ICancellable; its success response goes through
            // the given responseSender.
            var canellable = new InteractionlessCancelableRequest(responseSender);
            canellable.SetSuccessResponse();

            return canellable;
        }

        private readonly ViewNavigator _viewNavigator;
    }
}
