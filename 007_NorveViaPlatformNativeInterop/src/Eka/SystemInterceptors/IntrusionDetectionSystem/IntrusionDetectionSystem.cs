/*
 * Declares intrusion detection actions and detect ids. It also declares a banned-host service that
 * lists, bans and unbans hosts. The list comes back through an out parameter with a ResultCode,
 * while ban and unban calls return one-byte bools.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Eka.Optional;
using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.IntrusionDetectionSystem
{
    /// <summary>
    /// Ignore is 0 and SilentDeny is 1, so a default Action means Ignore.
    /// </summary>
    public enum Action : uint
    {
        Ignore = 0x0,
        SilentDeny = 0x1,
    }

    public enum DetectActionId : uint
    {
        /// <summary>
        /// The ids start at 1, so a default DetectActionId (0) matches no member.
        /// </summary>
        ScanGenericPortScanTcp = 0x1,
        ScanGenericPortScanUdp = 0x2,
        DosGenericFloodIcmp = 0x3,
        DosGenericFloodTcpSyn = 0x4,
    }

    [Interface( Id = 2872571976U)]
    public interface IBannedHosts : IUnknownInterface, IDisposable
    {
        ResultCode GetBannedHosts(out IList<BannedHost> bannedHosts);

        /// <summary>
        /// The timeout is a uint, so it cannot be negative.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool BanHost(Option<IPAddress> ip, uint timeout);

        [return: MarshalAs(UnmanagedType.U1)]
        bool UnbanHost(Option<IPAddress> ip);

        [return: MarshalAs(UnmanagedType.U1)]
        bool UnbanAll();
    }
}
