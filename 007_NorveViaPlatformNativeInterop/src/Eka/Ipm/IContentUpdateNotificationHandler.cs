/*
 * Handles content update notifications in two forms: a single EkaStruct with a default flag, or a
 * whole list of EkaStruct items.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Ksn;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    /// <summary>
    /// NotificationHandler used in updates notification.
    /// </summary>
    [Interface(Id = 0xF8F56BF1U)]
    public interface IContentUpdateNotificationHandler : IUnknownInterface, IDisposable
    {
        /// <summary>
        /// Both the isDefault parameter and the result are marshalled as one-byte booleans.
        /// </summary>
        [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool OnContentUpdated(EkaStruct content, [param: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool isDefault);
        /// <summary>
        /// The content arrives as a managed IList that is converted from native data.
        /// </summary>
        [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool OnContentArrayUpdated(IList<EkaStruct> content);
    }
}
