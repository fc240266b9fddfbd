/*
 * Publishes show-toast requests: NotifyShowToast checks its inputs, wraps them in
 * ShowToastEventArgs, stores them as LastShownToast and raises ShowToast synchronously.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Platform;
using NorveVia.UI.Platform.Toasts;
using NorveVia.Ksde.UI.Balloons;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Toasts
{
    [SuppressMessage(
        category: "Microsoft.Design",
        checkId: "CA1003:UseGenericEventHandlerInstances",
        Justification = "We need to pass BalloonEventArgs which is PP specific and not available in UI.Core")]
    public sealed class ToastEvents
    {
        /// <summary>
        /// The empty default handler lets ShowToast be raised without a null check, even when
        /// nothing is subscribed.
        /// </summary>
        public event EventHandler<ShowToastEventArgs> ShowToast = delegate { };

        public ShowToastEventArgs? LastShownToast { get; private set; }

        public void NotifyShowToast(BalloonNotification balloonNotification, Win10ToastData toastData, IToastController toastController)
        {
            Guard.ArgumentIsNotNull(balloonNotification, nameof(balloonNotification));
            Guard.ArgumentIsNotNull(toastData, nameof(toastData));

            var showToastEventArgs = new ShowToastEventArgs(balloonNotification, toastData, toastController);
            // Stored before raising, so handlers already see the current toast in LastShownToast.
            LastShownToast = showToastEventArgs;
            ShowToast(this, showToastEventArgs);
        }
    }
}
