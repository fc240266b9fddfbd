using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text;
using NorveVia.Kis.UI.Balloons.Interfaces.Toasts;
using NorveVia.Kis.UI.Common.HtmlConverter;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Common.Services.Purchase.Scenarios;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Toasts;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Ipm.Balloons;
using NorveVia.Platform.NativeInterop.Eka.Ipm.ToastData;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.Balloons;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Core.Visuals.MarkupExtensions.LocExtensions;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.Toasts;
using NorveVia.UI.Platform.Toasts;
using NorveVia.Platform.UI.Toasts;
using NorveVia.Platform.UI.Toasts.Builders;
using NorveVia.UI.Common.HtmlConverter.Tracer;

namespace NorveVia.Kis.UI.Balloons.Toasts.Builders
{
    /// <summary>
    /// Represents builder for making Toasts about <see cref="IIpmBalloon"/>
    /// </summary>
    public sealed class IpmToastBuilder : ToastBuilderBase
    {
        private readonly ProductUrlProvider _urlProvider;
        private readonly IIpmParamResolver _ipmParamResolver;
        private readonly Lazy<PurchaseScenarioHolder> _purchaseScenarioHolder;

        /// <summary>
        /// Initializes a new instance of <see cref="IpmToastBuilder"/>
        /// </summary>
        /// <param name="urlProvider"><see cref="ProductUrlProvider"/> for new link formation</param>
        /// <param name="paramResolver"><see cref="IIpmParamResolver"/> for strings loading</param>
        /// <param name="purchaseScenarioHolder">The holder of the purchase scenario</param>
        public IpmToastBuilder(ProductUrlProvider urlProvider, IIpmParamResolver paramResolver, Lazy<PurchaseScenarioHolder> purchaseScenarioHolder)
        {
            _urlProvider = Guard.EnsureArgumentIsNotNull(urlProvider);
            _ipmParamResolver = Guard.EnsureArgumentIsNotNull(paramResolver);
            _purchaseScenarioHolder = Guard.EnsureArgumentIsNotNull(purchaseScenarioHolder);
        }

        /// <summary>
        /// Creates ugly ipm toast.
        /// For new link creation uses <see cref="ProductUrlProvider"/>
        /// </summary>
        /// <exception cref="ArgumentNullException"><paramref name="textBalloon"/> is null</exception>
        /// <exception cref="ArgumentException"><paramref name="textBalloon"/> has invalid  message</exception>
        public Win10ToastData CreateToastData(TextBalloon textBalloon)
        {
            // Parsing runs synchronously on the UI thread, and this call blocks until it finishes.
            var converted = Executers.InUiSync(() => new IpmHtmlToToastConverter().ParseHtml(textBalloon.Message));
            // An unparseable message is logged and thrown rather than shown as raw markup.
            if (!converted.HasValue)
            {
                var message = $"Cannot parse balloon ipm message '{textBalloon.Message}'";
                ToastTracer.TraceError(message);
                throw new ArgumentException(message);
            }

            return new Win10ToastData(
                GetLocalizedString("IpmImportantMessage_Title"),
                LocConstExtension.FromString(converted.Value.Text),
                ToastActions.CreateIpmProtocolUri(
                    converted.Value.Links
                        .Select(l => _urlProvider.ResolveUrl(l, "ipm.Toast"))
                        .FirstOrDefault(),
                    textBalloon.ContentId));
        }

        /// <summary>
        /// Creates toast for <see cref="UnreadSingleNewsItemBalloon"/> balloon
        /// </summary>
        // do not return IToastData for easy switch by  type
        public Win10ToastData CreateToastData(UnreadSingleNewsItemBalloon newsBalloon)
        {
            return new Win10ToastData(
                GetLocalizedString("News_Title"),
                LocConstExtension.FromString(newsBalloon.NewsItem.Title),
                ToastActionsBase.ConvertToProtocolUri(ToastAction.ShowNews));
        }

        /// <summary>
        /// Creates <see cref="Win10ToastData"/> for <see cref="UnreadNewsBalloon"/> balloon
        /// </summary>
        // do not return IToastData for easy switch by  type
        public Win10ToastData CreateToastData(UnreadNewsBalloon newsBalloon)
        {
            return new Win10ToastData(
                GetLocalizedString("News_Title"),
                GetLocalizedString(
                    "NewsMoreThenOne_Body",
                    new Dictionary<string, string> { { "NewsCount", newsBalloon.News.Count.ToString() } }),
                ToastActionsBase.ConvertToProtocolUri(ToastAction.ShowNewsList));
        }

        /// <summary>
        /// Creates <see cref="CustomIpmToastData"/>> from balloon that has custom toast
        /// </summary>
        public CustomIpmToastData CreateToastData(CustomToast toastNotification)
        {
            // One purchase scenario is created per toast and stored before the XML is built. Its
            // tracking id is embedded in every action and URL, so all links in a toast report to
            // the same scenario.
            var purchaseScenario = _purchaseScenarioHolder.Value
                .CreateScenario("IPMToast.Action")
                .AddIpmContent<CustomToast>(toastNotification.ContentId, isSupported: false)
                .AddViewTag("CustomizableToast")
                .InitializeCustomTracking();
                
            ToastActions.StorePurchaseScenario(purchaseScenario);

            // Substitutions are applied in list order on a single buffer. A replacement value that
            // itself contains a "{%Name%}" token for a later substitution would also be replaced.
            string toastXml = toastNotification.Substitutions.Aggregate(
                new StringBuilder(toastNotification.ToastXml),
                (toast, substitution) =>
                {
                    string forReplacement = "{%" + substitution.Name + "%}";
                    string replacement = substitution.Type switch
                    {
                        SubstitutionType.Action => ToastActionsBase.ConvertToProtocolUri(ToastAction.ShowIpm, new()
                        {
                            { "data", substitution.Value },
                            { "contentId", toastNotification.ContentId },
                            { "trackingId", $"{purchaseScenario.CustomTrackingId}" }
                        }),
                        SubstitutionType.Url => ToastActionsBase.ConvertToProtocolUri(ToastAction.ShowWebsite, new()
                        {
                            { "data", Uri.EscapeDataString(substitution.Value) ?? ""},
                            { "contentId", toastNotification.ContentId },
                            { "trackingId", $"{purchaseScenario.CustomTrackingId}" }
                        }),
                        SubstitutionType.Text => $"{_ipmParamResolver.Resolve(substitution.Value)}",
                        _ => throw new UnexpectedValueException(substitution.Type),
                    };
                    
                    // Every replacement is XML-escaped because the template is toast XML. For
                    // example, "a&b" becomes "a&amp;b", and without this a raw '&' or '<' would
                    // make the document invalid.
                    return toast.Replace(forReplacement, SecurityElement.Escape(replacement)); // Escape for xml replacing
                },
                toast => toast.ToString());

            // A missing tracking id falls back to the default value of its type.
            return new CustomIpmToastData(toastXml, purchaseScenario.CustomTrackingId ?? default);
        }
    }
}
