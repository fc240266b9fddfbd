/*
 * Result codes with an Int32 base and action identifiers with a uint base, each member pinned to
 * an explicit value. Because every value is written out, reordering or inserting members does not
 * change existing values.
 */
using System;

namespace NorveVia.Platform.NativeInterop.RequestQueue
{
    public enum RequestResult: Int32
    {
	    Ok = 0,
	    /// <summary>
	    /// The literal 0x80000051 (2147483729) exceeds Int32.MaxValue, so unchecked keeps its bits
	    /// as a negative Int32, -2147483567; only Ok is zero.
	    /// </summary>
	    Canceled = unchecked ((Int32)0x80000051),
        Postponed = 1,
        /// <summary>
        /// The user declined what the service asked (next free value; no file gives the native one).
        /// </summary>
        NotDone = 2
    }

    /// <summary>
    /// The uint base lets values above 0x7FFFFFFF be written directly, with a u suffix and no
    /// unchecked cast.
    /// </summary>
    public enum RequestActionId : uint
    {
        BitlockerAskInitialPassword = 0x26a410fdu,
        BitlockerChangePasswordAfterRecovery = 0xfd52760au,
        BitlockerChangePasswordAutoRenew = 0xb52aea09u,
        BitlockerAskInitialPin = 0x2dc0e116u,
        BitlockerChangePinAfterRecovery = 0xda767210u,
        BitlockerChangePinAutoRenew = 0xbd98ce90u,
        BitlockerAskRecoveryKeyPath = 0xc85fe614u,

        AlertRequestHips = 0xbf8d0900u,
        AlertUcpRegistration = 0x130322u,
        OpenUrl = 0x9508c0edu,
        ProxyCredentialsRequest = 0x1e937d66u,

        ShowScanWindow = 0xce15eac3u,
        ShowTaskSettings = 0xdbac7a28u,
        ShowTaskReports = 0xe13bbaf3u,

        ShowVirtualKeyboard = 0xa56e9a0eu,

        ShowAntibannerBlockUrlDialog = 0xd8f21f3cu,
        ShowKartDumpReportBalloon = 0xe782e435u,
        ShowKartSmuAgreements = 0x3d9f5c12u,
    }
}
