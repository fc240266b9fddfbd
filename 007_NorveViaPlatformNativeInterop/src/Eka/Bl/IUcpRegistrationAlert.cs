/*
 * Turns on an alert schedule for UCP registration, chosen by UcpRegistrationAlertScheduleType, and
 * reports the outcome as a one-byte bool.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0xf4b34213)]
    public interface IUcpRegistrationAlert : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)] bool EnableAlertSchedule(UcpRegistrationAlertScheduleType scheduleType);
    }
}
