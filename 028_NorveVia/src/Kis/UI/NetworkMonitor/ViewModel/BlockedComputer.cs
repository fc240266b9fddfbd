/*
 * Wraps a banned host entry as an immutable row for the blocked-computers list, taking its IP
 * address value and converting its blocking start time to local time through ToLocalTimeSafe.
 */
using System;
using System.Net;
using NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.IntrusionDetectionSystem;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.NetworkMonitor.ViewModel
{
    public sealed class BlockedComputer : BaseViewModel
    {
        public BlockedComputer(BannedHost bannedHost)
        {
            Guard.ArgumentIsNotNull(bannedHost, null, "bannedHost");

            this.IpAddress = bannedHost.Ip.Value;
            this.TimeWhenBlockingStarted = bannedHost.Time.ToLocalTimeSafe();
        }

        public IPAddress IpAddress { get; }
        public DateTime TimeWhenBlockingStarted { get; }
    }
}
