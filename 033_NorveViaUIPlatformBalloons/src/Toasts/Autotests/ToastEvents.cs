namespace NorveVia.UI.Platform.Balloons.Toasts.Autotests
{
    using System;
    using System.Collections.Generic;
    using NorveVia.UI.Core.Toasts;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Services;
    using NorveVia.UI.Platform.Toasts;

    /// <summary>
    /// EventArgs for ShowToast event.
    /// </summary>
    public sealed class ShowToastEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShowToastEventArgs"/> class.
        /// </summary>
        /// <param name="balloonNotification">Source balloon notification.</param>
        /// <param name="toastData">Xml Toast data.</param>
        /// <param name="controller">Toast controller.</param>
        public ShowToastEventArgs(BalloonNotification balloonNotification, XmlPayloadToastDataBase toastData, IToastController controller)
        {
            // The controller is not checked for null and may be stored as null.
            Guard.ArgumentIsNotNull(balloonNotification, nameof(balloonNotification));
            Guard.ArgumentIsNotNull(toastData, nameof(toastData));

            this.BalloonNotification = balloonNotification;
            this.ToastData = toastData;
            this.Controller = controller;
        }

        /// <summary>
        /// Gets the <see cref="BalloonNotification"/>.
        /// </summary>
        public BalloonNotification BalloonNotification { get; private set; }

        /// <summary>
        /// Gets the <see cref="XmlPayloadToastDataBase"/>.
        /// </summary>
        public XmlPayloadToastDataBase ToastData { get; private set; }

        /// <summary>
        /// Gets the <see cref="IToastController"/>.
        /// </summary>
        public IToastController Controller { get; private set; }
    }

    /// <summary>
    /// Autotest support for ShowToast events.
    /// You can subscribe to ShowToast event to get Toast data.
    /// </summary>
    public sealed class ToastEvents
    {
        private readonly List<ShowToastEventArgs> _toastHistory = new ();
        /// <summary>
        /// Collection is on at start. Once ClearToastHistory turns it off, nothing in this class
        /// turns it back on.
        /// </summary>
        private bool _shouldCollectToasts = true;
        /// <summary>
        /// Guards both the history list and the collection flag. LastShownToast is set outside this
        /// lock.
        /// </summary>
        private readonly object _toastHistoryLock = new ();

        /// <summary>
        /// Event that raised when new toast content is available.
        /// </summary>
        public event EventHandler<ShowToastEventArgs> ShowToast = EmptyDelegate.For<EventHandler<ShowToastEventArgs>>();

        /// <summary>
        /// Gets the last show toast event args.
        /// </summary>
        public ShowToastEventArgs LastShownToast { get; private set; }

        /// <summary>
        /// Notify all subscribers about new toast content is available.
        /// </summary>
        /// <param name="balloonNotification">Source balloon notification.</param>
        /// <param name="toastData">Ready to show toast data.</param>
        /// <param name="controller">controller.</param>
        public void NotifyShowToast(BalloonNotification balloonNotification, XmlPayloadToastDataBase toastData, IToastController controller)
        {
            Guard.ArgumentIsNotNull(balloonNotification, nameof(balloonNotification));
            Guard.ArgumentIsNotNull(toastData, nameof(toastData));

            ShowToastEventArgs args = new ShowToastEventArgs(balloonNotification, toastData, controller);
            // LastShownToast is updated even after collection has stopped, so tests can still read
            // the latest toast.
            this.LastShownToast = args;

            this.SaveToast(args);

            // Subscribers are called on the thread that shows the toast, after the lock has been
            // released. The empty default delegate means no null check is needed.
            this.ShowToast(this, args);
        }

        /// <summary>
        /// Return toast history.
        /// </summary>
        /// <returns>List of ShowToastEventArgs.</returns>
        public List<ShowToastEventArgs> GetToastHistory()
        {
            lock (this._toastHistoryLock)
            {
                // Returns a copy, so callers can enumerate it while other toasts are being added.
                var result = new List<ShowToastEventArgs>(this._toastHistory);
                ToastTracer.TraceInformation($"[Autotest] Return toast history. Toasts collected = {result.Count}");                
                return result;
            }
        }

        /// <summary>
        /// Clear toast history and stop further collection.
        /// </summary>
        public void ClearToastHistory()
        {
            ToastTracer.TraceInformation("[Autotest] Clear toast history and stop further collection");

            lock (this._toastHistoryLock)
            {
                // The flag and the list change under the same lock, so a SaveToast running at the
                // same time cannot add an entry after the clear.
                this._shouldCollectToasts = false;
                this._toastHistory.Clear();
            }
        }

        private void SaveToast(ShowToastEventArgs args)
        {
            lock (this._toastHistoryLock)
            {
                if (this._shouldCollectToasts)
                {
                    ToastTracer.TraceInformation("[Autotest] Adding toast tag = " + args.ToastData.Tag + " to history");
                    this._toastHistory.Add(args);
                }
            }
        }
    }
}
