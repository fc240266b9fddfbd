using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.MailAv;
using NorveVia.Platform.UI.Toasts.Builders;
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Toasts;

namespace NorveVia.Kis.UI.Balloons.Toasts.Builders
{
    /// <summary>
    /// Represents the builder of MailAv Toasts.
    /// </summary>
    public sealed class MailAvToastBuilder : ToastBuilderBase
    {
        /// <summary>
        /// Gets string key of MailAv message processed toast
        /// </summary>
        /// <param name="mailMessageProcessedBalloon">Mail message processed balloon</param>
        /// <returns><see cref="Win10ToastData" /></returns>
        /// <exception cref="ArgumentNullException"><paramref name="mailMessageProcessedBalloon" /> is null</exception>
        public static Win10ToastData CreateMailMessageProcessedToast(MailMessageProcessedBalloon mailMessageProcessedBalloon)
        {
            Guard.ArgumentIsNotNull(mailMessageProcessedBalloon);

            // The string key is built from the enum member name, for example
            // "MailMessageProcessed_" followed by the Result name. A new Result value needs a
            // matching localized string, and no parameters are passed.
            return CreateToastDataWithoutBody($"MailMessageProcessed_{mailMessageProcessedBalloon.Result}", ToastAction.ShowMailAvSettings, null, split: false);
        }
    }
}
