/*
 * Handles a show-task-settings request by parsing the native task name into a profile and opening
 * the matching page. SafeMoney opens safe banking, MailAntiVirus opens the mail anti-virus
 * settings, and anything else opens the general settings. Navigation is done before the reply is
 * prepared. The returned request is already marked successful, whichever page was opened.
 */
using NorveVia.Kis.UI.AsyncRequests.Common;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;

namespace NorveVia.Kis.UI.AsyncRequests.Handlers
{
    public sealed class KisShowTaskSettingsRequestHandler
    {
        public KisShowTaskSettingsRequestHandler(
            ViewNavigator viewNavigator)
        {
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
        }

        public ICancellable Process(ShowTaskSettingsRequest data, IResponseSender responseSender)
        {
            // Any task name that does not parse to SafeMoney or MailAntiVirus falls through to
            // the general settings page.
            var profileName = ProfileNameConverter.ParseNativeName(data.TaskName);

            switch (profileName)
            {
                case ProfileName.SafeMoney:
                    // Safe banking is opened with the empty purchase scenario instance.
                    _viewNavigator.ShowSafeBanking(EmptyPurchaseScenario.Instance);
                    break;
                case ProfileName.MailAntiVirus:
                    _viewNavigator.ShowMailAntiVirusSettings();
                    break;
                default:
                    _viewNavigator.ShowSettings();
                    break;
            }

            // The response is marked successful before the request is returned, independent of
            // what the navigator did.
            var request = new InteractionlessCancelableRequest(responseSender);
            request.SetSuccessResponse();
            return request;
        }

        #region Fields
        private readonly ViewNavigator _viewNavigator;
        #endregion
    }
}
