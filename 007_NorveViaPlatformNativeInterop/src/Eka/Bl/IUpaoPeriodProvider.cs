/*
 * Says whether the product is in the UPAO period, through an out bool next to a ResultCode,
 * whether custom license notifications may be shown, and shows a notification.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0x6df68b6d)]
    public interface IUpaoPeriodProvider : IUnknownInterface, IDisposable
    {
        ResultCode IsInUpaoPeriod(out bool isInUpaoPeriod);
        [return: MarshalAs(UnmanagedType.U1)] bool IsAllowedShowCustomLicenseNotifications();
        [return: MarshalAs(UnmanagedType.U1)] bool ShowNotification();
    }
}
