/*
 * Turns a native firewall event report into the data a firewall alert shows, and picks the alert's
 * header. Create copies the address, ports, protocol and socket flag from the report and looks up
 * the asking process's name, path and group by its unique pid. It then classifies the event: a raw
 * socket decides the type at once, and otherwise the protocol and direction pair is looked up in a
 * static table. AlertHeader reads that type together with the ports, so AlertType has to be set
 * before the header is read.
 */
using System;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Alerts.Services;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.Platform.NativeInterop.Enums.Firewall;
using NorveVia.Platform.NativeInterop.Enums.Hips;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Services.Network;
using NorveVia.UI.Common;

namespace NorveVia.Kis.UI.Alerts.ViewModel;

public sealed class FirewallAlertData
{
    /// <summary>
    /// One of four properties with a public setter. Create never assigns it, so it starts as null.
    /// </summary>
    public bool? IsUserAllowed { get; set; }

    /// <summary>
    /// Assigned only in Create, after the object initializer, because it depends on IsRawSocket and
    /// Protocol set there.
    /// </summary>
    public FirewallAlertType AlertType { get; private set; }

    public string AppName { get; private set; }

    [NotNull]
    public RestrictionGroup AppGroup { get; private set; }

    /// <summary>
    /// An ip address of the network activity.
    /// </summary>
    /// <remarks>
    /// Can be a valid ip4, ip6 address in a human readable format or empty string.
    /// </remarks>
    [NotNull]
    public string Address { get; private set; }

    /// <summary>
    /// A zero here selects the WithoutPort header for inbound alerts, and RemotePort does the same
    /// for outbound ones.
    /// </summary>
    public ushort LocalPort { get; private set; }

    public ushort RemotePort { get; private set; }

    [NotNull]
    public string AddrGroup { get; private set; }

    public WellKnownProtocol Protocol { get; private set; }

    public bool IsRawSocket { get; private set; }

    /// <summary>
    /// Create sets none of ApplicationId, Pid or IsUserAllowed, so they stay null, zero and null
    /// until a caller assigns them. UniquePid is the only pid field Create fills.
    /// </summary>
    public Lazy<UInt64> ApplicationId { get; set; }

    public UInt64 UniquePid { get; set; }

    public UInt64 Pid { get; set; }

    public string AppPath { get; private set; }

    [NotNull]
    public FirewallAlertHeader AlertHeader
    {
        get
        {
            // Outbound cases check RemotePort and inbound cases check LocalPort, and a zero port
            // picks the WithoutPort variant. For example, TcpInbound with LocalPort 0 yields
            // TcpInboundWithoutPort, while TcpInbound with LocalPort 445 yields TcpInbound.
            // RawSocket ignores both ports.
            switch (this.AlertType)
            {
                case FirewallAlertType.RawSocket:
                    {
                        return FirewallAlertHeader.RawSocket;
                    }
                case FirewallAlertType.TcpOutbound:
                    {
                        return this.RemotePort != 0
                            ? FirewallAlertHeader.TcpOutbound
                            : FirewallAlertHeader.TcpOutboundWithoutPort;
                    }
                case FirewallAlertType.TcpInbound:
                    {
                        return this.LocalPort != 0
                            ? FirewallAlertHeader.TcpInbound
                            : FirewallAlertHeader.TcpInboundWithoutPort;
                    }
                case FirewallAlertType.UdpOrIcmpOutbound:
                    {
                        return RemotePort != 0
                                   ? FirewallAlertHeader.UdpOrIcmpOutbound
                                   : FirewallAlertHeader.UdpOrIcmpOutboundWithoutPort;
                    }
                case FirewallAlertType.UdpOrIcmpInbound:
                    {
                        return LocalPort != 0
                                   ? FirewallAlertHeader.UdpOrIcmpInbound
                                   : FirewallAlertHeader.UdpOrIcmpInboundWithoutPort;
                    }
                // Reached for any AlertType outside the five handled cases, so reading the header
                // throws instead of returning a fallback.
                default:
                    {
                        throw new UnexpectedValueException(AlertType);
                    }
            }
        }
    }



    /// <summary>
    /// Each alert type lists every protocol and direction pair that belongs to it, and Create
    /// passes one pair to Convert to get the alert type back. In and InStream share a type, as do
    /// Out and OutStream, and UDP, ICMPv4 and ICMPv6 share one type per direction. For example,
    /// (Icmp6, OutStream) converts to UdpOrIcmpOutbound. Raw sockets have no entry because Create
    /// handles them first.
    /// </summary>
    private static readonly Mapper<FirewallAlertType, Tuple<WellKnownProtocol, Direction>>
        ProtocolAndDirectionToAlertTypeMapper =

            new()
                {
                    {
                        FirewallAlertType.TcpInbound,
                        new[]
                            {
                                Tuple.Create(WellKnownProtocol.Tcp, Direction.In),
                                Tuple.Create(WellKnownProtocol.Tcp, Direction.InStream)
                            }
                    }, {
                        FirewallAlertType.TcpOutbound,
                        new[]
                            {
                                Tuple.Create(WellKnownProtocol.Tcp, Direction.Out),
                                Tuple.Create(WellKnownProtocol.Tcp, Direction.OutStream)
                            }
                    }, {
                        FirewallAlertType.UdpOrIcmpInbound,
                        new[]
                            {
                                Tuple.Create(WellKnownProtocol.Udp, Direction.In),
                                Tuple.Create(WellKnownProtocol.Icmp4, Direction.In),
                                Tuple.Create(WellKnownProtocol.Icmp6, Direction.In),
                                Tuple.Create(WellKnownProtocol.Udp, Direction.InStream),
                                Tuple.Create(WellKnownProtocol.Icmp4, Direction.InStream),
                                Tuple.Create(WellKnownProtocol.Icmp6, Direction.InStream)
                            }
                    }, {
                        FirewallAlertType.UdpOrIcmpOutbound,
                        new[]
                            {
                                Tuple.Create(WellKnownProtocol.Udp, Direction.Out),
                                Tuple.Create(WellKnownProtocol.Icmp4, Direction.Out),
                                Tuple.Create(WellKnownProtocol.Icmp6, Direction.Out),
                                Tuple.Create(WellKnownProtocol.Udp, Direction.OutStream),
                                Tuple.Create(WellKnownProtocol.Icmp4, Direction.OutStream),
                                Tuple.Create(WellKnownProtocol.Icmp6, Direction.OutStream)
                            }
                    }
                };

    public static FirewallAlertData Create(
        FirewallEventReport firewallData,
        UInt64 askObjectUniquePid,
        ApplicationGroupProvider applicationGroupProvider,
        InfoByUniquePidProvider infoByUniquePidProvider)
    {
        // Cast from the native field and used only for the classification below; it is not stored
        // on the result.
        var direction = (Direction)firewallData.Direction;

        var firewallAlertData = new FirewallAlertData
                                    {
                                        UniquePid = askObjectUniquePid,
                                        Address =
                                            firewallData.RemoteIP
                                                        .ConvertToString(),
                                        RemotePort = firewallData.RemotePort,
                                        LocalPort = firewallData.LocalPort,
                                        Protocol = (WellKnownProtocol)firewallData.Proto,
                                        IsRawSocket = firewallData.SocketType == 2,
                                        AppName =
                                            infoByUniquePidProvider.TryGetApplicationName(
                                                askObjectUniquePid)
                                                                   .UnwrapOrCreate(() => string.Empty),
                                        AppGroup =
                                            applicationGroupProvider.TryGetApplicationGroup(
                                                infoByUniquePidProvider.TryGetProcessInfo(
                                                    askObjectUniquePid)),
                                        AppPath =
                                            infoByUniquePidProvider.TryGetFilePath(askObjectUniquePid)
                                                                   .UnwrapOrCreate(() => string.Empty)
                                    };

        // Must run after the initializer because it reads IsRawSocket and Protocol from the new
        // object. A TCP raw socket therefore still gets RawSocket.
        firewallAlertData.AlertType = firewallAlertData.IsRawSocket
                                          ? FirewallAlertType.RawSocket
                                          : ProtocolAndDirectionToAlertTypeMapper.Convert(
                                              Tuple.Create(firewallAlertData.Protocol, direction));

        return firewallAlertData;
    }
}
