/*
 * Copies a FirewallRule into a WebService and translates ICMP types and codes between the display
 * enums used by settings and the enums stored in the service bytes. ImportFromRule sets protocol,
 * direction, ports and ICMP fields. Its private Set helpers turn the IcmpType and IcmpCode flags
 * on or off and write the byte only when a concrete value is chosen. GetIcmpDisplayType and
 * GetIcmpDisplayCode read in the opposite direction and return Any whenever the matching flag is
 * clear. The To... methods are member-for-member switches; the ones taking a display value reject
 * Any, and all of them throw UnexpectedValueException for an unlisted member.
 */
using System;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall;
using NorveVia.Platform.NativeInterop.Enums.Firewall;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services.ApplicationControl
{
    public static class WebServiceExtension
    {
        /// <summary>
        /// Proto and the Protocol flag change only when the rule names specific protocols, so a
        /// rule that applies to all protocols leaves whatever those fields held before. Direction,
        /// both port lists and the ICMP flags are always rewritten.
        /// </summary>
        public static void ImportFromRule([NotNull] this WebService webService, [NotNull] FirewallRule rule)
        {
            Guard.ArgumentIsNotNull(webService, @"webService");

            Guard.ArgumentIsNotNull(rule, @"rule");

            if (!rule.AppliesToAllProtocols)
            {
                // set protocol
                webService.Proto = (byte)rule.Protocol;

                // set Protocol = any flag
                if (rule.Protocol != NetworkProtocol.None)
                {
                    // Bitwise OR adds the Protocol bit and keeps every other flag already set.
                    webService.Flags |= (uint)(WebServiceFlags.Protocol);
                }
            }

            // set direction
            webService.Direction = rule.AppliesToAllDirections ? (byte)Direction.Any : (byte)rule.Direction;

            // clear ports
            webService.LocalPorts.Clear();
            // Both lists are emptied first so ports from an earlier import never survive; a
            // service switched from a TCP rule to an ICMP rule ends with no ports at all.
            webService.RemotePorts.Clear();

            // set ports
            if ((rule.Protocol == NetworkProtocol.TCP) || (rule.Protocol == NetworkProtocol.UDP))
            {
                // Only TCP and UDP carry ports. A rule covering all local ports leaves the local
                // list empty.
                if (!rule.AppliesToAllLocalPorts)
                {
                    webService.LocalPorts.AddRange(rule.LocalPortsCollection);
                }

                if (!rule.AppliesToAllRemotePorts)
                {
                    // Remote ports follow the same rule independently, so a TCP rule can list
                    // local ports while leaving the remote list empty.
                    webService.RemotePorts.AddRange(rule.RemotePortsCollection);
                }
            }

            // set type code
            if (!rule.AppliesToAllProtocols && ((rule.Protocol == NetworkProtocol.ICMP) || (rule.Protocol == NetworkProtocol.ICMPv6)))
            {
                // Each helper sets or clears its own flag; the else branch below is the only other
                // place these flags change here.
                SetIcmpDisplayCode(webService, rule.IcmpDisplayCode);

                // An ICMPv6 type is written as its raw byte, not through the ToIcmpType table used
                // for ICMP.
                if (rule.Protocol == NetworkProtocol.ICMPv6)
                {
                    SetIcmpDisplayType(webService, rule.IcmpV6Type);
                }
                else
                {
                    // An IPv4 ICMP type goes through ToIcmpType before it is stored as a byte.
                    SetIcmpDisplayType(webService, rule.IcmpDisplayType);
                }
            }
            else
            {
                // clear type code rule flags
                webService.Flags = webService.Flags.ClearFlag(WebServiceFlags.IcmpType);
                // With both flags cleared for a non-ICMP rule, the readers report Any even if
                // stale IcmpType or IcmpCode bytes remain.
                webService.Flags = webService.Flags.ClearFlag(WebServiceFlags.IcmpCode);
            }
        }

        [NotNull]
        public static IcmpDisplayType GetIcmpDisplayType([NotNull] this WebService webService)
        {
            // When the flag is clear, the stored byte is ignored entirely.
            if (!webService.Flags.HasFlag(WebServiceFlags.IcmpType)) return IcmpDisplayType.Any;

            // The byte is cast to IcmpType; a value outside the table makes ToIcmpDisplayType
            // throw.
            return ToIcmpDisplayType((IcmpType)webService.IcmpType);
        }

        [NotNull]
        public static IcmpType ToIcmpType([NotNull] IcmpDisplayType icmpDisplayType)
        {
            // Any has no stored value, so callers must handle it first, as SetIcmpDisplayType does
            // before calling this.
            Guard.Argument(icmpDisplayType != IcmpDisplayType.Any, @"icmpDisplayType != IcmpDisplayType.Any");

            switch (icmpDisplayType)
            {
                case IcmpDisplayType.EchoReply: return IcmpType.EchoReply;
                case IcmpDisplayType.DestinationUnreachable: return IcmpType.DestinationUnreachable;
                case IcmpDisplayType.SourceQuench: return IcmpType.SourceQuench;
                case IcmpDisplayType.Redirect: return IcmpType.Redirect;
                case IcmpDisplayType.AlternateHostAddress: return IcmpType.AlternateHostAddress;
                case IcmpDisplayType.Echo: return IcmpType.Echo;
                case IcmpDisplayType.RouterAdvertisement: return IcmpType.RouterAdvertisement;
                case IcmpDisplayType.RouterSolicitation: return IcmpType.RouterSolicitation;
                case IcmpDisplayType.TimeExceeded: return IcmpType.TimeExceeded;
                case IcmpDisplayType.ParameterProblem: return IcmpType.ParameterProblem;
                case IcmpDisplayType.Timestamp: return IcmpType.Timestamp;
                case IcmpDisplayType.TimestampReply: return IcmpType.TimestampReply;
                case IcmpDisplayType.InformationRequest: return IcmpType.InformationRequest;
                case IcmpDisplayType.InformationReply: return IcmpType.InformationReply;
                case IcmpDisplayType.AddressMaskRequest: return IcmpType.AddressMaskRequest;
                case IcmpDisplayType.AddressMaskReply: return IcmpType.AddressMaskReply;
                case IcmpDisplayType.Traceroute: return IcmpType.Traceroute;
                case IcmpDisplayType.DatagramConversionError: return IcmpType.DatagramConversionError;
                case IcmpDisplayType.MobileHostRedirect: return IcmpType.MobileHostRedirect;
                case IcmpDisplayType.IPv6WhereAreYou: return IcmpType.IPv6WhereAreYou;
                case IcmpDisplayType.IPv6IAmHere: return IcmpType.IPv6IAmHere;
                case IcmpDisplayType.MobileRegistrationRequest: return IcmpType.MobileRegistrationRequest;
                case IcmpDisplayType.MobileRegistrationReply: return IcmpType.MobileRegistrationReply;
                case IcmpDisplayType.DomainNameRequest: return IcmpType.DomainNameRequest;
                case IcmpDisplayType.DomainNameReply: return IcmpType.DomainNameReply;
                case IcmpDisplayType.IcmpSkip: return IcmpType.IcmpSkip;
                case IcmpDisplayType.Photuris: return IcmpType.Photuris;
                case IcmpDisplayType.ExperimentalMobilityProtocol: return IcmpType.ExperimentalMobilityProtocol;
                // Reached by any display value that has no case above, for example a member added
                // to the enum later.
                default: throw new UnexpectedValueException(icmpDisplayType, @"icmpDisplayType");
            }
        }

        [NotNull]
        public static IcmpDisplayType ToIcmpDisplayType([NotNull] IcmpType icmpType)
        {
            // The inverse of ToIcmpType: for every listed member, a round trip through both
            // methods returns the same value.
            switch (icmpType)
            {
                case IcmpType.EchoReply: return IcmpDisplayType.EchoReply;
                case IcmpType.DestinationUnreachable: return IcmpDisplayType.DestinationUnreachable;
                case IcmpType.SourceQuench: return IcmpDisplayType.SourceQuench;
                case IcmpType.Redirect: return IcmpDisplayType.Redirect;
                case IcmpType.AlternateHostAddress: return IcmpDisplayType.AlternateHostAddress;
                case IcmpType.Echo: return IcmpDisplayType.Echo;
                case IcmpType.RouterAdvertisement: return IcmpDisplayType.RouterAdvertisement;
                case IcmpType.RouterSolicitation: return IcmpDisplayType.RouterSolicitation;
                case IcmpType.TimeExceeded: return IcmpDisplayType.TimeExceeded;
                case IcmpType.ParameterProblem: return IcmpDisplayType.ParameterProblem;
                case IcmpType.Timestamp: return IcmpDisplayType.Timestamp;
                case IcmpType.TimestampReply: return IcmpDisplayType.TimestampReply;
                case IcmpType.InformationRequest: return IcmpDisplayType.InformationRequest;
                case IcmpType.InformationReply: return IcmpDisplayType.InformationReply;
                case IcmpType.AddressMaskRequest: return IcmpDisplayType.AddressMaskRequest;
                case IcmpType.AddressMaskReply: return IcmpDisplayType.AddressMaskReply;
                case IcmpType.Traceroute: return IcmpDisplayType.Traceroute;
                case IcmpType.DatagramConversionError: return IcmpDisplayType.DatagramConversionError;
                case IcmpType.MobileHostRedirect: return IcmpDisplayType.MobileHostRedirect;
                case IcmpType.IPv6WhereAreYou: return IcmpDisplayType.IPv6WhereAreYou;
                case IcmpType.IPv6IAmHere: return IcmpDisplayType.IPv6IAmHere;
                case IcmpType.MobileRegistrationRequest: return IcmpDisplayType.MobileRegistrationRequest;
                case IcmpType.MobileRegistrationReply: return IcmpDisplayType.MobileRegistrationReply;
                case IcmpType.DomainNameRequest: return IcmpDisplayType.DomainNameRequest;
                case IcmpType.DomainNameReply: return IcmpDisplayType.DomainNameReply;
                case IcmpType.IcmpSkip: return IcmpDisplayType.IcmpSkip;
                case IcmpType.Photuris: return IcmpDisplayType.Photuris;
                case IcmpType.ExperimentalMobilityProtocol: return IcmpDisplayType.ExperimentalMobilityProtocol;
                // Also reached for a byte read from a service that matches no IcmpType member.
                default: throw new UnexpectedValueException(icmpType, @"icmpType");
            }
        }

        [NotNull]
        public static IcmpDisplayCode GetIcmpDisplayCode([NotNull] this WebService webService)
        {
            // Same pattern as the type reader: a clear flag means Any, whatever the byte holds.
            if (!webService.Flags.HasFlag(WebServiceFlags.IcmpCode)) return IcmpDisplayCode.Any;


            // Only codes 0 to 2 are supported; a stored code of 3 throws below.
            IcmpCode icmpCode = (IcmpCode)webService.IcmpCode;
            switch (icmpCode)
            {
                case IcmpCode.Code0: return IcmpDisplayCode.Code0;
                case IcmpCode.Code1: return IcmpDisplayCode.Code1;
                case IcmpCode.Code2: return IcmpDisplayCode.Code2;
                default: throw new UnexpectedValueException(icmpCode, @"icmpCode");
            }
        }

        public static IcmpCode ToIcmpCode([NotNull] IcmpDisplayCode icmpDisplayCode)
        {
            // Any is rejected because it is represented by the cleared flag, not by a code value.
            Guard.Argument(icmpDisplayCode != IcmpDisplayCode.Any, @"icmpDisplayCode != IcmpDisplayCode.Any");

            switch (icmpDisplayCode)
            {
                case IcmpDisplayCode.Code0: return IcmpCode.Code0;
                case IcmpDisplayCode.Code1: return IcmpCode.Code1;
                case IcmpDisplayCode.Code2: return IcmpCode.Code2;
                default: throw new UnexpectedValueException(icmpDisplayCode, @"icmpDisplayCode");
            }
        }

        private static void SetIcmpDisplayType(WebService webService, IcmpDisplayType icmpDisplayType)
        {
            // UpdateFlag sets the bit for a concrete type and clears it for Any. For example, Echo
            // sets the flag and writes its byte, while Any clears the flag and leaves the old
            // byte, which readers then ignore.
            webService.Flags = webService.Flags.UpdateFlag(WebServiceFlags.IcmpType, icmpDisplayType != IcmpDisplayType.Any);
            if (icmpDisplayType != IcmpDisplayType.Any)
            {
                webService.IcmpType = (byte)ToIcmpType(icmpDisplayType);
            }
        }

        private static void SetIcmpDisplayType(WebService webService, IcmpV6Type icmpV6Type)
        {
            // Same flag handling for ICMPv6, but the enum value is cast straight to a byte with no
            // mapping table.
            webService.Flags = webService.Flags.UpdateFlag(WebServiceFlags.IcmpType, icmpV6Type != IcmpV6Type.Any);
            if (icmpV6Type != IcmpV6Type.Any)
            {
                webService.IcmpType = (byte)icmpV6Type;
            }
        }

        private static void SetIcmpDisplayCode(WebService webService, IcmpDisplayCode icmpDisplayCode)
        {
            // Same pattern for the code: the flag marks whether the IcmpCode byte is meaningful.
            webService.Flags = webService.Flags.UpdateFlag(WebServiceFlags.IcmpCode, icmpDisplayCode != IcmpDisplayCode.Any);
            if (icmpDisplayCode != IcmpDisplayCode.Any)
            {
                webService.IcmpCode = (byte)ToIcmpCode(icmpDisplayCode);
            }
        }
    }
}
