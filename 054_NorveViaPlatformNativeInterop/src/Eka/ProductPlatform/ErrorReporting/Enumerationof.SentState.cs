/*
 * Defines the stages reported while a report is being sent. Done is 0, so a zero-initialised value
 * reads as Done.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting
{
    public enum SendingReportState: System.UInt32
    {
        Done = 0,
        Preparing = 1,
        CreateSysinfo = 2,
        MakingZip = 3,
        SendingFtp = 4,
        Error = 5,
        Unknown = 6,
    }
}
