using System.Collections.Generic;
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Core.Visuals.MarkupExtensions.LocExtensions;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;
using NorveVia.UI.Platform.Services.Toasts;

namespace NorveVia.Platform.UI.Toasts.Builders
{
    /// <summary>
    /// Base of the products' toast builders: a toast id "X" reads its texts from the "toasts" scope
    /// under "X_Title" and "X_Body", clicking it runs the given action, and the id is its statistics id.
    /// </summary>
    public class ToastBuilderBase
    {
        public const string ToastsScope = "toasts";

        private const string LocTitleFormat = "{0}_Title";
        private const string LocBodyFormat = "{0}_Body";

        /// <summary>
        /// parameters fill the title, bodyParameters the body. With addBodyReplaceDictionary the
        /// body is always localized with a parameter set (an empty one when none is given).
        /// </summary>
        protected static Win10ToastData CreateToastData(
            string locId,
            ToastAction toastAction,
            Dictionary<string, string> parameters = null,
            Dictionary<string, string> bodyParameters = null,
            bool addBodyReplaceDictionary = false)
        {
            var title = GetLocalizedString(string.Format(LocTitleFormat, locId), parameters);
            var body = GetLocalizedString(string.Format(LocBodyFormat, locId), bodyParameters);
            if (addBodyReplaceDictionary && body.Params == null)
            {
                body.Params = new LocParameterCollection(new Dictionary<string, string>());
            }

            return new Win10ToastData(title, body, ToastActionsBase.ConvertToProtocolUri(toastAction), locId);
        }

        protected static Win10ToastData CreateToastData(LocExtension title, LocExtension body, ToastAction toastAction)
        {
            return new Win10ToastData(title, body, ToastActionsBase.ConvertToProtocolUri(toastAction), title.Key);
        }

        /// <summary>
        /// A title-only toast. Its text is "X_Title", or "X" itself when split is false.
        /// </summary>
        protected static Win10ToastData CreateToastDataWithoutBody(
            string locId,
            ToastAction toastAction,
            Dictionary<string, string> titleParameters = null,
            bool supportSubscriptionTerm = false,
            bool split = true)
        {
            var titleKey = split ? string.Format(LocTitleFormat, locId) : locId;
            var title = GetLocalizedString(titleKey, titleParameters, supportSubscriptionTerm);

            return new Win10ToastData(title, null, ToastActionsBase.ConvertToProtocolUri(toastAction), locId);
        }

        public static LocExtension GetLocalizedString(string locId, Dictionary<string, string> parameters = null, bool supportSubscriptionTerm = false)
        {
            var locString = GetLocalizedString(locId, ToastsScope, parameters);
            if (supportSubscriptionTerm)
            {
                locString.Option = new LocOption(new LocSubscriptionOption());
            }

            return locString;
        }

        public static LocExtension GetLocalizedString(string locId, string scope, Dictionary<string, string> parameters = null)
        {
            var locString = new LocExtension(locId, scope);
            if (parameters != null)
            {
                locString.Params = new LocParameterCollection(parameters);
            }

            return locString;
        }
    }
}
