/*
 * Wraps one shown toast and its notifier, turning the toast's Activated, Dismissed or Failed event
 * into one OnToastDisappeared notification. The constructor subscribes to all three events. The
 * first to fire raises OnToastDisappeared, sets HasToastDisappeared and detaches all three
 * handlers, so later events are ignored. Hide asks the notifier to remove the toast and sets the
 * flag without raising the event. ManuallyRemoved raises the event without setting the flag.
 */
using System;
using System.Xml;

using NorveVia.UI.Platform.Toasts.WindowsRuntimeInterop;

namespace NorveVia.UI.Platform.Toasts
{
    public sealed class ToastController : IToastController
    {
        private readonly IToastNotification _toastNotification;
        private readonly IToastNotifier _toastNotifier;

        /// <summary>
        /// The empty default handler means the event is never null, so ToastDisappear can invoke it
        /// directly.
        /// </summary>
        public event EventHandler OnToastDisappeared = (e, o) => { };

        internal ToastController(IToastNotifier toastNotifier, IToastNotification toastNotification)
        {
            _toastNotifier = toastNotifier;
            _toastNotification = toastNotification;

            _toastNotification.Activated += ToastDisappear;
            _toastNotification.Dismissed += ToastDisappear;
            _toastNotification.Failed += ToastDisappear;
        }

        #region Implementation of IToastController

        public bool HasToastDisappeared { get; private set; }

        public void Hide()
        {
            ToastTracer.TraceInformation("Hide toast requested for tag " + _toastNotification.Tag);

            _toastNotifier.Hide(_toastNotification);
            HasToastDisappeared = true;
        }

        #endregion

        public void ManuallyRemoved()
        {
            OnToastDisappeared?.Invoke(this, EventArgs.Empty);
        }

        System.Xml.XmlDocument IToastController.GetToastXmlPayload()
        {
            return _toastNotification.ToastContent;
        }

        private void ToastDisappear(object sender, WinRtEventArgs args)
        {
            ToastTracer.TraceDebug
                (
                    "ToastController.ToastDisappear; "
                    + $"Toast info: Tag={_toastNotification.Tag}, Group={_toastNotification.Group}, " +
                    $"ExpTime={_toastNotification.ExpirationTime}, " +
                    $"SuppressPopup={_toastNotification.SuppressPopup}");

            // Subscribers run before the flag is set, so inside a handler HasToastDisappeared
            // still reads false.
            OnToastDisappeared(this, EventArgs.Empty);
            HasToastDisappeared = true;

            _toastNotification.Activated -= ToastDisappear;
            _toastNotification.Dismissed -= ToastDisappear;
            _toastNotification.Failed -= ToastDisappear;
        }
    }
}
