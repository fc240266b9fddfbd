/*
 * No-op implementation of both toast contracts, which ToastFactoryCreator returns when the real
 * factory can't be resolved. ShowToast reports straight back through OnNullToastActivated and
 * returns a controller that never raises its event and never reports disappearing. The Win methods
 * return the same inert controller, remove nothing and report an empty Action Center list.
 */
using System;
using System.Collections.Generic;

using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Platform.Toasts.WindowsRuntimeInterop;

namespace NorveVia.UI.Platform.Toasts
{
    public sealed class NullToastQueueWrapper : IWinToastQueueWrapper, IToastFactory
    {
        #region Implementation of IToastFactory

        public IToastController ShowToast(string caption, string description, string imagePath, IToastEventListener toastEventListener)
        {
            // The listener is called without a null check, so it must not be null; this is the
            // only callback it gets here.
            toastEventListener.OnNullToastActivated();

            return new NullToastController();
        }

        #endregion

        #region Implementation of IWinToastQueueWrapper

        public IToastController ShowWinToast(XmlPayloadToastDataBase e)
        {
            return new NullToastController();
        }

        public IToastController UpdateWinToast(XmlPayloadToastDataBase e)
        {
            return new NullToastController();
        }

        public void RemoveWinToast(string tag)
        {
        }

        public List<IToastNotification> GetToastsInActionCenter()
        {
            return new List<IToastNotification>();
        }

        #endregion

        private sealed class NullToastController : IToastController
        {
            /// <summary>
            /// An empty default handler keeps the event non-null; nothing in this class raises it.
            /// </summary>
            public event EventHandler OnToastDisappeared = (e, o) => { };

            #region Implementation of IToastController

            public bool HasToastDisappeared => false;

            public void Hide()
            {
            }

            public System.Xml.XmlDocument GetToastXmlPayload()
            {
                return new System.Xml.XmlDocument();
            }

            #endregion
        }
    }
}
