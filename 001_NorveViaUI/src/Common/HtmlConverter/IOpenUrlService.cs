/*
 * Opens URLs, optionally tied to a purchase scenario, an item, extra parameters or a purchase
 * action. Each OpenUrl overload returns a UrlNavigationResult, while TryOpenUrl reports success as
 * a bool. It also shows the KSN agreement with a callback, and the marketing agreement as an
 * awaitable task.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Urls;

namespace NorveVia.UI.Common.HtmlConverter
{
    public interface IOpenUrlService : IOpenUrlServiceBase
    {
        UrlNavigationResult OpenUrl(string url, PurchaseScenario scenario);
        UrlNavigationResult OpenUrl(string url, string item, PurchaseScenario scenario, Dictionary<string, object> urlParameters = null);
        UrlNavigationResult OpenUrl(IPurchaseAction purchaseAction, string item, PurchaseScenario scenario);
        bool TryOpenUrl(string url);
        void ShowKsnAgreement(System.Action callback);
        Task ShowMarketingAgreement();
    }
}
