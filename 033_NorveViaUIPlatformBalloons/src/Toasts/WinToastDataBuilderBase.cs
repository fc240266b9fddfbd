namespace NorveVia.UI.Platform.Balloons.Toasts
{
    using System;
    using System.Collections.Generic;
    using NorveVia.UI.Core;
    using NorveVia.UI.Core.Toasts;
    using NorveVia.UI.Framework.Eka;
    using NorveVia.UI.Framework.Eka.Extensions.Optional;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Platform.Toasts;
    using NorveVia.UI.Platform.Toasts.WindowsRuntimeInterop;

    /// <summary>
    /// The Win toast data builder base.
    /// </summary>
    public abstract class WinToastDataBuilderBase : IWinToastDataBuilder
    {
        /// <summary>
        /// The get context menu buttons.
        /// </summary>
        /// <param name="notification">The notification.</param>
        /// <param name="toastSessionId">The toast session id.</param>
        /// <returns>The <see cref="IEnumerable{T}"/>.</returns>
        protected abstract IEnumerable<Win10ToastButton> GetContextMenuButtons(BalloonNotification notification, Guid toastSessionId);

        /// <summary>
        /// The try create toast data.
        /// </summary>
        /// <param name="notification">The notification.</param>
        /// <param name="toastSessionId">The toast session id.</param>
        /// <returns>The <see cref="Option{T}"/>.</returns>
        protected abstract NorveVia.UI.Framework.Eka.Optional.Option<XmlPayloadToastDataBase> TryCreateToastData(BalloonNotification notification, Guid toastSessionId);

        /// <inheritdoc />
        public NorveVia.UI.Framework.Eka.Optional.Option<XmlPayloadToastDataBase> CreateToastData(BalloonNotification notification, Guid toastSessionId)
        {
            // Set common properties
            return this.TryCreateToastData(notification, toastSessionId)
                .Do(data =>
                {
                    // Tag is set at derived type
                    if (!string.IsNullOrEmpty(notification.ToastTag))
                    {
                        // The tag sent to Windows is the CRC-32 of the notification tag, written
                        // as a decimal string. Equal tags map to the same toast, so a later toast
                        // can replace an earlier one.
                        string fullTag = Crc32.ComputeHash(notification.ToastTag).ToString();
                        ToastTracer.TraceInformation(
                            "Computing hash for toast tag: tag = {0}, hash= {1}, notification type = {2}",
                            notification.ToastTag,
                            fullTag,
                            notification.Data);
                        // Overwrites any tag set by the derived builder, but only when the
                        // notification has a non-empty tag.
                        data.Tag = fullTag;
                    }

                    // These three flags are copied from the notification every time, whatever the
                    // derived builder set.
                    data.SuppressPopup = notification.SuppressToastPopup;
                    data.RemovePreviousOccurrence = notification.RemovePreviousToast;
                    data.Timeout = notification.ToastDuration;
                    // Buttons are added only for toasts of the DefaultWinAppToastDataBase type and
                    // only when the platform supports context menus.
                    if (IsContextMenuSupported()
                        && data is DefaultWinAppToastDataBase nativeToast)
                    {
                        // The list is copied, so any lazy sequence from the derived builder is
                        // evaluated once.
                        var buttons = new List<Win10ToastButton>(this.GetContextMenuButtons(notification, toastSessionId));
                        if (nativeToast.Buttons is not null)
                        {
                            // Buttons the derived builder already set come first, and the
                            // context-menu buttons follow them.
                            buttons.InsertRange(0, nativeToast.Buttons);
                        }
                        nativeToast.Buttons = buttons;
                    }
                });
        }

        /// <summary>
        /// Checks for version 3 of the Windows.Foundation.UniversalApiContract.
        /// </summary>
        private static bool IsContextMenuSupported()
        {
            // context menu is supported since version Windows.Foundation.UniversalApiContract version 3 (see details at http://go.microsoft.com/fwlink/?LinkID=620015)
            return WinRtApiInformation.IsApiContractPresent("Windows.Foundation.UniversalApiContract", 3, 0);
        }
    }
}
