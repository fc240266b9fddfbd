/*
 * Handles a show-virtual-keyboard request by opening the virtual keyboard view with the empty
 * purchase scenario, then returns a request already marked successful. No request data is read, so
 * every call takes this same path.
 */
using NorveVia.Kis.UI.AsyncRequests.Common;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.AsyncRequests.Handlers
{
    public sealed class KisShowVirtualKeyboardRequestHandler
    {
        public KisShowVirtualKeyboardRequestHandler(ViewNavigator viewNavigator)
        {
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
        }

        public ICancellable Process(IResponseSender responseSender)
        {
            _viewNavigator.ShowVirtualKeyboard(EmptyPurchaseScenario.Instance);

            var request = new InteractionlessCancelableRequest(responseSender);
            request.SetSuccessResponse();

            return request;
        }

        #region Fields

        private readonly ViewNavigator _viewNavigator;

        #endregion
    }
}
