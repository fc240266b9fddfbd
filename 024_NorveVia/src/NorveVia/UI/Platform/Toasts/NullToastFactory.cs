/*
 * Satisfies both toast factory interfaces without displaying anything. Each show or update returns
 * a controller that reports the toast as still visible, removal does nothing, and the history
 * queries return new empty lists. Only ShowToast has an effect, a call on its listener.
 */
namespace NorveVia.UI.Platform.Toasts
{
    using System;
    using System.Collections.Generic;
    using NorveVia.UI.Core.Toasts;
    using WindowsRuntimeInterop;

    /// <summary>
    /// Implementation of IWin10ToastFactory.
    /// Does nothing, so we receive notifications, but they are empty.
    /// Used in cases where we can't create Toast.
    /// </summary>
    public sealed class NullToastFactory: IWin10ToastFactory, IToastFactory
    {
        /// <summary>
        /// This is the only member that acts: it tells the listener through OnNullToastActivated
        /// that no real toast exists. A null listener throws here.
        /// </summary>
        public IToastController ShowToast(string caption, string description, string imagePath, IToastEventListener toastEventListener)
        {
            toastEventListener.OnNullToastActivated();
            return new NullToastController();
        }

        public IToastController ShowWin10Toast(DefaultWinAppToastDataBase toastData)
        {
            return new NullToastController();
        }

        public IToastController UpdateWin10Toast(DefaultWinAppToastDataBase toastData)
        {
            return new NullToastController();
        }

        public void RemoveWin10Toast(string tag)
        {
        }

        public List<string> GetToastTagsInActionCenter()
        {
            return new List<string>();
        }

        public List<IToastNotification> GetToastsInActionCenter()
        {
            return new List<IToastNotification>();
        }

        /// <summary>
        /// The controller handed out by every show and update call; it carries no state, so one per
        /// call costs nothing.
        /// </summary>
        private class NullToastController : IToastController
        {
            public bool HasToastDisappeared => false;

            /// <summary>
            /// Starts with an empty handler so raising it needs no null check; nothing in this
            /// class raises it, so subscribers are never called.
            /// </summary>
            public event EventHandler OnToastDisappeared = delegate { };

            public List<string> GetAttributeValues(string tagName, string attributeName) => new List<string>();

            public System.Xml.XmlDocument GetToastXmlPayload() => new System.Xml.XmlDocument();

            public void Hide() { }
        }
    }
}
