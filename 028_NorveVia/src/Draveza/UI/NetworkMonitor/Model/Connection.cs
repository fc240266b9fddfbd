/*
 * Holds an immutable snapshot of one firewall connection for the network monitor, copied from a
 * native FwConnection. Numeric codes are cast to enums, and addresses become strings, with invalid
 * addresses stored as empty strings. Equality and hashing cover protocol, direction and both
 * endpoints but not Duration. The same connection seen again with a longer active time therefore
 * compares equal.
 */
using System.Globalization;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Enums.Firewall;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Services.Network;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.NetworkMonitor.Model
{
    public sealed class Connection
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("NetworkMonitor");

        public Connection(FwConnection fwConnection)
        {
            Guard.ArgumentIsNotNull(fwConnection, nameof(fwConnection));

            Protocol = (NetworkProtocol) fwConnection.Proto;
            Direction = (Direction)fwConnection.Direction;
            Duration = fwConnection.ActiveTime;
            RemotePort = fwConnection.RemotePort;
            // An invalid address is stored as string.Empty instead of being converted, which
            // IsLocal reads as "no remote end".
            RemoteIp = fwConnection.RemoteIP.IsValid() ? fwConnection.RemoteIP.ConvertToString() : string.Empty;
            LocalPort = fwConnection.LocalPort;
            LocalIp = fwConnection.LocalIP.IsValid() ? fwConnection.LocalIP.ConvertToString() : string.Empty;

            // Every construction logs the full connection text, including Duration.
            Tracer.TraceInformation($"NetworkMonitor Connection: {ToString()}");
        }

        public NetworkProtocol Protocol { get; }

        public Direction Direction { get; }

        public ulong Duration { get; }

        public ushort RemotePort { get; }

        public string RemoteIp { get; }

        public ushort LocalPort { get; }

        public string LocalIp { get; }

        /// <summary>
        /// A connection counts as local only if the local end is loopback and the remote end is
        /// either absent (empty) or also loopback.
        /// </summary>
        public bool IsLocal => LocalIp.IsLoopbackAddress() && (string.IsNullOrEmpty(RemoteIp) || RemoteIp.IsLoopbackAddress());

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;

            var c = obj as Connection;

            return c != null &&
                   Protocol == c.Protocol &&
                   Direction == c.Direction &&
                   RemoteIp == c.RemoteIp &&
                   RemotePort == c.RemotePort &&
                   LocalIp == c.LocalIp &&
                   LocalPort == c.LocalPort;
        }

        /// <summary>
        /// Uses the same fields as Equals and leaves out Duration, so equal connections hash alike;
        /// the ushort ports widen to int before the XOR.
        /// </summary>
        public override int GetHashCode() => Protocol.GetHashCode() ^ Direction.GetHashCode() ^ RemoteIp.GetHashCode() ^ RemotePort ^ LocalIp.GetHashCode() ^ LocalPort;

        /// <summary>
        /// The doubled braces print literal braces. Duration appears in the text even though
        /// equality ignores it.
        /// </summary>
        public override string ToString() => string.Format(CultureInfo.InvariantCulture,
            "{{Protocol {0}, Direction {1}, RemotePort {2}, RemoteIp {3}, LocalPort {4}, LocalIp {5}, Duration {6}}}",
            Protocol, Direction, RemotePort, RemoteIp, LocalPort, LocalIp, Duration);
    }
}
