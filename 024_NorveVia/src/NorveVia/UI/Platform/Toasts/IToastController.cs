using System;
using System.Xml;

namespace NorveVia.UI.Platform.Toasts
{
    /// <summary>
    /// Interface of toast controller
    /// </summary>
    public interface IToastController
    {
        /// <summary>
        /// Report toast disappear
        /// </summary>
        event EventHandler OnToastDisappeared;

        /// <summary>
        /// Is Toast disappeared?
        /// </summary>
        bool HasToastDisappeared { get; }

        /// <summary>
        /// Hide toast
        /// </summary>
        void Hide();

        /// <summary>
        /// Get toast xml payload
        /// </summary>
        /// <returns>XML payload</returns>
        XmlDocument GetToastXmlPayload();
    }
}
