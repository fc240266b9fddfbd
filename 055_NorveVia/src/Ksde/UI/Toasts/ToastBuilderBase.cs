/*
 * Shared helpers that turn a localization id into Win10ToastData. Title and body keys are built as
 * "{id}_Title" and "{id}_Body", wrapped as LocExtension in the "toasts" scope with optional
 * placeholder values, and paired with a protocol-URI action. The id also serves as the toast's
 * stat id.
 */
using System.Collections.Generic;
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Core.Visuals.MarkupExtensions.LocExtensions;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;

namespace NorveVia.Ksde.UI.Toasts
{
    public class ToastBuilderBase
    {
        /// <summary>
        /// For example, "PaidToFree" becomes "PaidToFree_Title" and "PaidToFree_Body".
        /// </summary>
        private const string LocTitleFormat = "{0}_Title";
        private const string LocBodyFormat = "{0}_Body";

        protected static Win10ToastData CreateToastData(string locId, ToastAction toastAction, Dictionary<string, string>? parameters = null)
        {
            var title = GetLocalizedString(string.Format(LocTitleFormat, locId), parameters);
            var body = GetLocalizedString(string.Format(LocBodyFormat, locId), parameters);

            // The URI's only argument is the id itself.
            var action = ToastActions.ConvertToProtocolUri(toastAction, locId);

            return new Win10ToastData(title, body, action, locId);
        }

        protected static Win10ToastData CreateToastData(
            string statId,
            LocExtension? title,
            LocExtension? body,
            ToastAction toastAction,
            string? data = null,
            bool allowEmptyData = false)
        {
            // Data is included when allowEmptyData is set or when it is not null or whitespace.
            // With "   " and allowEmptyData false, the URI gets only the stat id.
            var action = allowEmptyData || !string.IsNullOrWhiteSpace(data) ?
                ToastActions.ConvertToProtocolUri(toastAction, statId, data) :
                ToastActions.ConvertToProtocolUri(toastAction, statId);

            return new Win10ToastData(title!, body, action, statId);
        }

        protected static Win10ToastData CreateToastDataWithoutBody(string locId, ToastAction toastAction, Dictionary<string, string>? titleParameters = null)
        {
            var title = GetLocalizedString(string.Format(LocTitleFormat, locId), titleParameters);

            var action = ToastActions.ConvertToProtocolUri(toastAction, locId);

            // The body is null, so these toasts show only a title unless a caller sets
            // AdditionalText.
            return new Win10ToastData(title, null!, action, locId);
        }

        protected static LocExtension GetLocalizedString(string locId, Dictionary<string, string>? parameters = null)
        {
            var locString = new LocExtension(locId, "toasts");

            // Without parameters, no Params collection is attached, so the string is used exactly
            // as stored.
            if (parameters != null)
            {
                locString.Params = new LocParameterCollection(parameters);
            }

            return locString;
        }
    }
}
