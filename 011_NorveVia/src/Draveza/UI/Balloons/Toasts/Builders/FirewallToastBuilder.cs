using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.Firewall;
using NorveVia.Platform.UI.Toasts;
using NorveVia.Platform.UI.Toasts.Builders;
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Toasts;
using NorveVia.UI.Platform.Toasts;

namespace NorveVia.Kis.UI.Balloons.Toasts.Builders
{
    /// <summary>
    /// Represents the builder of Firewall Toasts
    /// </summary>
    public sealed class FirewallToastBuilder : ToastBuilderBase
    {
        /// <summary>
        /// Gets string key of a startup network activity balloon toast
        /// </summary>
        /// <param name="networkActivityProcessedOnStartupBalloon">Network activity on startup balloon</param>
        /// <param name="productName">Product name</param>
        /// <returns><see cref="Win10ToastData" /></returns>
        /// <exception cref="ArgumentNullException"><paramref name="networkActivityProcessedOnStartupBalloon" /> is null</exception>
        public static Win10ToastData CreateNetworkActivityProcessedOnStartupToast(NetworkActivityProcessedOnStartupBalloon networkActivityProcessedOnStartupBalloon, string productName)
        {
            Guard.ArgumentIsNotNull(networkActivityProcessedOnStartupBalloon);

            // A whitespace-only application name counts as missing, which selects the
            // "_ApplicationNameNotAvailable" keys so the text never shows an empty name.
            var applicationNameAvailable = networkActivityProcessedOnStartupBalloon.ApplicationName.IsNotNullOrWhiteSpace();
            // Any result other than Allowed is reported with the Blocked keys, so a new Result
            // value would show up as blocked.
            var actionString = networkActivityProcessedOnStartupBalloon.Result == Result.Allowed
                ? applicationNameAvailable
                    ? "NetworkActivityOnStartupAllowed"
                    : "NetworkActivityOnStartupAllowed_ApplicationNameNotAvailable"
                : applicationNameAvailable
                    ? "NetworkActivityOnStartupBlocked"
                    : "NetworkActivityOnStartupBlocked_ApplicationNameNotAvailable";

            return CreateToastDataWithoutBody(
                actionString,
                ToastAction.ShowNetworkActivityControlSettings,
                new Dictionary<string, string>
                {
                    { "AppName", networkActivityProcessedOnStartupBalloon.ApplicationName },
                    { "ProductName", productName }
                },
                split: false);
        }

        /// <summary>
        /// Gets string key of multiple network activities startup balloon toast
        /// </summary>
        /// <param name="balloon">Multiple network activities balloon</param>
        /// <param name="productName">Product name</param>
        /// <returns><see cref="Win10ToastData" /></returns>
        public static Win10ToastData CreateMultipleNetworkActivitiesProcessedOnStartupToast(MultipleNetworkActivitiesProcessedOnStartupBalloon balloon, string productName)
        {
            Guard.ArgumentIsNotNull(balloon);

            // Unlike the single-activity toast, this one has a localized body, and only the title
            // depends on the result. The body names the product but never lists the individual
            // applications.
            return new Win10ToastData(
                GetLocalizedString(balloon.Result == Result.Allowed ? "MultipleNetworkActivitiesOnStartupAllowed_Title" : "MultipleNetworkActivitiesOnStartupBlocked_Title"),
                GetLocalizedString("MultipleNetworkActivitiesOnStartupProcessed_Body", new Dictionary<string, string>
                {
                    { "ProductName", productName }
                }),
                ToastActionsBase.ConvertToProtocolUri(ToastAction.ShowNetworkActivityControlSettings));
        }

        /// <summary>
        /// Gets string key of the network activity controlled balloon toast
        /// </summary>
        /// <param name="productName">Product name</param>
        /// <returns><see cref="Win10ToastData" /></returns>
        public static Win10ToastData CreateNetworkActivityControlledOnStartupToast(string productName)
        {
            return CreateToastDataWithoutBody(
                "NetworkActivityControlledOnStartup",
                ToastAction.ShowNetworkActivityControlSettings,
                new Dictionary<string, string>
                {
                    { "ProductName", productName }
                },
                split: false);
        }
    }
}
