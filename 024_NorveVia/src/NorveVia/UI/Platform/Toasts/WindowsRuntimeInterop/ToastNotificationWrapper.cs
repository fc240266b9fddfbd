/*
 * Wraps a Windows ToastNotification, either built from an XML string or taken as is. It re-raises
 * the toast's Dismissed, Failed and Activated events as EventHandler<WinRtEventArgs> events.
 * Properties read and write straight through to the Windows toast. Whichever internal event fires
 * first detaches all three handlers before re-raising, so later Windows events no longer reach
 * this wrapper. ToastContent converts the Windows XML content into a new System.Xml document on
 * every read.
 */
using System;
using System.IO;
using System.Xml;

using NorveVia.UI.Framework.Guards;

using Windows.Data.Xml.Dom;
using Windows.UI.Notifications;

using ToastNotification = Windows.UI.Notifications.ToastNotification;
using XmlDocument = System.Xml.XmlDocument;

namespace NorveVia.UI.Platform.Toasts.WindowsRuntimeInterop
{
    public sealed class ToastNotificationWrapper: IToastNotification
    {
        /// <summary>
        /// Empty default handlers keep the events non-null, so the internal handlers can raise them
        /// without checks.
        /// </summary>
        public event EventHandler<WinRtEventArgs> Activated = (o, e)=>{};
        public event EventHandler<WinRtEventArgs> Dismissed = (o,e)=>{};
        public event EventHandler<WinRtEventArgs> Failed = (o,e)=>{};

        public ToastNotificationWrapper(string xml)
        {
            var doc = new global::Windows.Data.Xml.Dom.XmlDocument();
            // Malformed XML throws here, before Subscribe runs, so no handlers are left attached.
            doc.LoadXml(xml);
            this.Toast = new global::Windows.UI.Notifications.ToastNotification(doc);

            this.Subscribe();
        }

        public ToastNotificationWrapper(ToastNotification toast)
        {
            Guard.ArgumentIsNotNull(toast, null, nameof(toast));
            this.Toast = toast;

            this.Subscribe();
        }

        public ToastNotification Toast { get; }

        #region Implementation of IToastNotification

        public DateTimeOffset? ExpirationTime
        {
            get { return Toast.ExpirationTime; }
            set { Toast.ExpirationTime = value; }
        }

        public string Group
        {
            get { return Toast.Group; }
            set { Toast.Group = value; }
        }

        public bool SuppressPopup
        {
            get { return Toast.SuppressPopup; }
            set { Toast.SuppressPopup = value; }
        }

        public string Tag
        {
            get { return Toast.Tag; }
            set { Toast.Tag = value; }
        }

        XmlDocument IToastNotification.ToastContent
        {
            get
            {
                // Each read serializes and parses again, so edits to the returned document don't
                // change the toast.
                using (var xmlStringReader = new StringReader(Toast.Content.GetXml()))
                {
                    var doc = new XmlDocument();
                    doc.Load(xmlStringReader);

                    return doc;
                }
            }
        }

        #endregion

        private void Subscribe()
        {
            this.Toast.Dismissed += this.OnInternalDismissed;
            this.Toast.Failed += this.OnInternalFailed;
            this.Toast.Activated += this.OnInternalActivated;
        }

        private void Unsubscribe()
        {
            this.Unsubscribe(this.Toast);
        }

        private void Unsubscribe(ToastNotification toast)
        {
            if (toast != null)
            {
                toast.Dismissed -= this.OnInternalDismissed;
                toast.Failed -= this.OnInternalFailed;
                toast.Activated -= this.OnInternalActivated;
            }
        }

        private void OnInternalDismissed(ToastNotification o, ToastDismissedEventArgs e)
        {
            // Detaching before re-raising leaves the wrapper unsubscribed even if a listener
            // throws.
            this.Unsubscribe();
            this.Dismissed(o, new WinRtEventArgs(o, e));
        }

        private void OnInternalFailed(ToastNotification o, ToastFailedEventArgs e)
        {
            this.Unsubscribe();
            this.Failed(o, new WinRtEventArgs(o, e));
        }

        private void OnInternalActivated(ToastNotification o, object e)
        {
            this.Unsubscribe();
            // The raw Windows sender and args are kept in WinRtEventArgs; the Windows toast o is
            // the sender, not this wrapper.
            this.Activated(o, new WinRtEventArgs(o, e));
        }
    }
}
