/*
 * Abstraction over a Windows toast: expiry, group, tag, popup suppression, three outcome events,
 * and content as a System.Xml document.
 */
using System;
using System.Xml;

namespace NorveVia.UI.Platform.Toasts.WindowsRuntimeInterop
{
    public interface IToastNotification
    {
        DateTimeOffset? ExpirationTime { get; set; }
        string Group { get; set; }
        bool SuppressPopup { get; set; }
        string Tag { get; set; }

        event EventHandler<WinRtEventArgs> Activated;

        event EventHandler<WinRtEventArgs> Dismissed;

        event EventHandler<WinRtEventArgs> Failed;

        XmlDocument ToastContent { get; }
    }
}
