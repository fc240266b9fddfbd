/*
 * Translates values between the rule-editing UI enums and the HIPS facade types, using fixed
 * lookup tables that are built once, when the class is first used. Each ICMP and ICMPv6 type has a
 * forward table and a separate hand-written reverse table, so adding a value means editing both.
 * The ICMP codes use a single table that is read in both directions. Each converter looks up its
 * input, passes whether the lookup succeeded to Guard.Assert with a message naming the value, and
 * returns what it found. Permission changes map to delegates that compute a new access mask, not
 * to fixed values.
 */
using System;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using NorveVia.Kis.UI.ApplicationControl.ViewModel;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.UI.Shell.ApplicationControl;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Platform.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;

public static class ApplicationFirewallRuleTypeConverters
{
    /// <summary>
    /// Holds the only three ICMP codes the UI can show, so a byte outside 0 to 2 is not a key.
    /// Dictionary's collection initializer calls Add, so a duplicate key here would throw during
    /// type initialization and leave every converter in the class unusable.
    /// </summary>
    private static readonly ReadOnlyDictionary<byte, IcmpDisplayCode> IcmpCodeToDisplayCodeConverter = new(new Dictionary<byte, IcmpDisplayCode>
        {
            { 0, IcmpDisplayCode.Code0 },
            { 1, IcmpDisplayCode.Code1 },
            { 2, IcmpDisplayCode.Code2 },
        });

    /// <summary>
    /// Looks the byte up directly, so 0 gives Code0 and 2 gives Code2. A byte such as 3 misses, and
    /// TryGetValue leaves the enum's default value in place; that default is what comes back if
    /// Guard.Assert lets execution continue.
    /// </summary>
    public static IcmpDisplayCode ConvertIcmpCodeToDisplayCode(this byte icmpCode)
    {
        var icmpDisplayCodeResult = IcmpCodeToDisplayCodeConverter.TryGetValue(icmpCode, out var icmpDisplayCode);
        // The message carries the byte itself, so a failed lookup shows which value arrived.
        Guard.Assert(icmpDisplayCodeResult, $"unexpected icmp code: {icmpCode}");

        return icmpDisplayCode;
    }

    /// <summary>
    /// The reverse of ConvertIcmpCodeToDisplayCode: Code0, Code1 and Code2 give the codes 0, 1 and 2.
    /// Any has no code and fails the guard.
    /// </summary>
    public static byte ToIcmpCode(this IcmpDisplayCode icmpDisplayCode)
    {
        // Scans the same table by value, a linear search over three pairs, so there is no second
        // table to keep in step with the first.
        var pair = IcmpCodeToDisplayCodeConverter.FirstOrDefault(p => p.Value == icmpDisplayCode);
        // When nothing matches, FirstOrDefault yields the default pair, whose key is 0 and whose
        // value is the enum's default. The guard therefore compares the found value with the input
        // instead of testing for absence. A match on Code1 returns key 1.
        Guard.Assert(pair.Value == icmpDisplayCode, $"unexpected icmp display code: {icmpDisplayCode}");

        return pair.Key;
    }

    /// <summary>
    /// Maps each facade ICMPv6 type to the type shown in the UI. A few rows change the name, such
    /// as Any to Default and ICMPNodeInformationQuery to NodeInformationQuery.
    /// </summary>
    private static readonly ReadOnlyDictionary<Icmpv6Types, IcmpV6Type> IcmpV6FacadeTypeToDisplayTypeConverter = new(new Dictionary<Icmpv6Types, IcmpV6Type>
    {
        { Icmpv6Types.Any, IcmpV6Type.Default },
        { Icmpv6Types.DestinationUnreachable, IcmpV6Type.DestinationUnreachable },
        { Icmpv6Types.PacketTooBig, IcmpV6Type.PacketTooBig },
        { Icmpv6Types.TimeExceeded, IcmpV6Type.TimeExceeded },
        { Icmpv6Types.ParameterProblem, IcmpV6Type.ParameterProblem },
        { Icmpv6Types.EchoRequest, IcmpV6Type.EchoRequest },
        { Icmpv6Types.EchoReply, IcmpV6Type.EchoReply },
        { Icmpv6Types.MulticastListenerQuery, IcmpV6Type.MulticastListenerQuery },
        { Icmpv6Types.MulticastListenerReport, IcmpV6Type.MulticastListenerReport },
        { Icmpv6Types.MulticastListenerDone, IcmpV6Type.MulticastListenerDone },
        { Icmpv6Types.RouterSolicitation , IcmpV6Type.RouterSolicitation },
        { Icmpv6Types.RouterAdvertisement, IcmpV6Type.RouterAdvertisement },
        { Icmpv6Types.NeighborSolicitation, IcmpV6Type.NeighborSolicitation },
        { Icmpv6Types.NeighborAdvertisement, IcmpV6Type.NeighborAdvertisement },
        { Icmpv6Types.RedirectMessage, IcmpV6Type.RedirectMessage },
        { Icmpv6Types.RouterRenumbering, IcmpV6Type.RouterRenumbering },
        { Icmpv6Types.ICMPNodeInformationQuery, IcmpV6Type.NodeInformationQuery },
        { Icmpv6Types.ICMPNodeInformationResponse, IcmpV6Type.NodeInformationResponse },
        { Icmpv6Types.InverseNeighborDiscoverySolicitationMessage, IcmpV6Type.InverseNeighborDiscoverySolicitationMessage },
        { Icmpv6Types.InverseNeighborDiscoveryAdvertisementMessage, IcmpV6Type.InverseNeighborDiscoveryAdvertisementMessage },
        { Icmpv6Types.MulticastListenerDiscoveryReports, IcmpV6Type.Version2MulticastListenerReport },
        { Icmpv6Types.HomeAgentAddressDiscoveryRequestMessage, IcmpV6Type.HomeAgentAddressDiscoveryRequestMessage },
        { Icmpv6Types.HomeAgentAddressDiscoveryReplyMessage, IcmpV6Type.HomeAgentAddressDiscoveryReplyMessage },
        { Icmpv6Types.MobilePrefixSolicitation, IcmpV6Type.MobilePrefixSolicitation },
        { Icmpv6Types.MobilePrefixAdvertisement, IcmpV6Type.MobilePrefixAdvertisement },
        { Icmpv6Types.CertificationPathSolicitation, IcmpV6Type.CertificationPathSolicitationMessage },
        { Icmpv6Types.CertificationPathAdvertisement, IcmpV6Type.CertificationPathAdvertisementMessage },
        { Icmpv6Types.MulticastRouterAdvertisement, IcmpV6Type.MulticastRouterAdvertisement },
        { Icmpv6Types.MulticastRouterSolicitation, IcmpV6Type.MulticastRouterSolicitation },
        { Icmpv6Types.MulticastRouterTermination, IcmpV6Type.MulticastRouterTermination },
    });

    /// <summary>
    /// Mirrors the table above row for row. A value added to one table and not the other converts
    /// in one direction only and fails the guard in the other, so the two must change together.
    /// </summary>
    private static readonly ReadOnlyDictionary<IcmpV6Type, Icmpv6Types> IcmpV6DisplayTypeToFacadeTypeConverter = new(new Dictionary<IcmpV6Type, Icmpv6Types>
    {
        { IcmpV6Type.Default, Icmpv6Types.Any },
        { IcmpV6Type.DestinationUnreachable, Icmpv6Types.DestinationUnreachable },
        { IcmpV6Type.PacketTooBig, Icmpv6Types.PacketTooBig },
        { IcmpV6Type.TimeExceeded, Icmpv6Types.TimeExceeded },
        { IcmpV6Type.ParameterProblem, Icmpv6Types.ParameterProblem },
        { IcmpV6Type.EchoRequest, Icmpv6Types.EchoRequest },
        { IcmpV6Type.EchoReply, Icmpv6Types.EchoReply },
        { IcmpV6Type.MulticastListenerQuery, Icmpv6Types.MulticastListenerQuery },
        { IcmpV6Type.MulticastListenerReport, Icmpv6Types.MulticastListenerReport },
        { IcmpV6Type.MulticastListenerDone, Icmpv6Types.MulticastListenerDone },
        { IcmpV6Type.RouterSolicitation, Icmpv6Types.RouterSolicitation },
        { IcmpV6Type.RouterAdvertisement, Icmpv6Types.RouterAdvertisement },
        { IcmpV6Type.NeighborSolicitation, Icmpv6Types.NeighborSolicitation },
        { IcmpV6Type.NeighborAdvertisement, Icmpv6Types.NeighborAdvertisement },
        { IcmpV6Type.RedirectMessage, Icmpv6Types.RedirectMessage },
        { IcmpV6Type.RouterRenumbering, Icmpv6Types.RouterRenumbering },
        { IcmpV6Type.NodeInformationQuery, Icmpv6Types.ICMPNodeInformationQuery },
        { IcmpV6Type.NodeInformationResponse, Icmpv6Types.ICMPNodeInformationResponse },
        { IcmpV6Type.InverseNeighborDiscoverySolicitationMessage, Icmpv6Types.InverseNeighborDiscoverySolicitationMessage },
        { IcmpV6Type.InverseNeighborDiscoveryAdvertisementMessage, Icmpv6Types.InverseNeighborDiscoveryAdvertisementMessage },
        { IcmpV6Type.Version2MulticastListenerReport, Icmpv6Types.MulticastListenerDiscoveryReports },
        { IcmpV6Type.HomeAgentAddressDiscoveryRequestMessage, Icmpv6Types.HomeAgentAddressDiscoveryRequestMessage },
        { IcmpV6Type.HomeAgentAddressDiscoveryReplyMessage, Icmpv6Types.HomeAgentAddressDiscoveryReplyMessage },
        { IcmpV6Type.MobilePrefixSolicitation, Icmpv6Types.MobilePrefixSolicitation },
        { IcmpV6Type.MobilePrefixAdvertisement, Icmpv6Types.MobilePrefixAdvertisement },
        { IcmpV6Type.CertificationPathSolicitationMessage, Icmpv6Types.CertificationPathSolicitation },
        { IcmpV6Type.CertificationPathAdvertisementMessage, Icmpv6Types.CertificationPathAdvertisement },
        { IcmpV6Type.MulticastRouterAdvertisement, Icmpv6Types.MulticastRouterAdvertisement },
        { IcmpV6Type.MulticastRouterSolicitation, Icmpv6Types.MulticastRouterSolicitation },
        { IcmpV6Type.MulticastRouterTermination, Icmpv6Types.MulticastRouterTermination },
    });

    /// <summary>
    /// Uses a direct key lookup in the facade-to-display table. A round trip through
    /// ConvertIcmpV6DisplayTypeToFacadeType gives back the original value only while both tables
    /// stay mirrored.
    /// </summary>
    public static IcmpV6Type ConvertIcmpV6FacadeTypeToDisplayType(this Icmpv6Types facadeIcmpV6)
    {
        var hasValue = IcmpV6FacadeTypeToDisplayTypeConverter.TryGetValue(facadeIcmpV6, out var displayType);
        // A facade value with no row yields the default IcmpV6Type if the guard does not stop
        // execution.
        Guard.Assert(hasValue, $"unexpected icmp v6 facade type: {facadeIcmpV6}");

        return displayType;
    }

    /// <summary>
    /// Performs the same lookup in the other direction. For example,
    /// Version2MulticastListenerReport comes back as MulticastListenerDiscoveryReports, and Default
    /// comes back as Any.
    /// </summary>
    public static Icmpv6Types ConvertIcmpV6DisplayTypeToFacadeType(this IcmpV6Type icmpV6Type)
    {
        var hasValue = IcmpV6DisplayTypeToFacadeTypeConverter.TryGetValue(icmpV6Type, out var facadeType);
        Guard.Assert(hasValue, $"unexpected icmp v6 display type: {icmpV6Type}");

        return facadeType;
    }
    
    /// <summary>
    /// Facade-to-display table for IPv4 ICMP types. Three rows change the name: EchoRequest to
    /// Echo, Skip to IcmpSkip and ExperimentalMobilityProtocols to ExperimentalMobilityProtocol.
    /// </summary>
    private static readonly ReadOnlyDictionary<IcmpTypes, IcmpDisplayType> IcmpFacadeTypeToDisplayTypeConverter = new(new Dictionary<IcmpTypes, IcmpDisplayType>
    {
        { IcmpTypes.Any, IcmpDisplayType.Any },
        { IcmpTypes.EchoReply, IcmpDisplayType.EchoReply },
        { IcmpTypes.DestinationUnreachable, IcmpDisplayType.DestinationUnreachable },
        { IcmpTypes.SourceQuench, IcmpDisplayType.SourceQuench },
        { IcmpTypes.Redirect, IcmpDisplayType.Redirect },
        { IcmpTypes.AlternateHostAddress, IcmpDisplayType.AlternateHostAddress },
        { IcmpTypes.EchoRequest, IcmpDisplayType.Echo },
        { IcmpTypes.RouterAdvertisement, IcmpDisplayType.RouterAdvertisement },
        { IcmpTypes.RouterSolicitation, IcmpDisplayType.RouterSolicitation },
        { IcmpTypes.TimeExceeded, IcmpDisplayType.TimeExceeded },
        { IcmpTypes.ParameterProblem, IcmpDisplayType.ParameterProblem },
        { IcmpTypes.Timestamp, IcmpDisplayType.Timestamp },
        { IcmpTypes.TimestampReply, IcmpDisplayType.TimestampReply },
        { IcmpTypes.InformationRequest, IcmpDisplayType.InformationRequest },
        { IcmpTypes.InformationReply, IcmpDisplayType.InformationReply },
        { IcmpTypes.AddressMaskRequest, IcmpDisplayType.AddressMaskRequest },
        { IcmpTypes.AddressMaskReply, IcmpDisplayType.AddressMaskReply },
        { IcmpTypes.Traceroute, IcmpDisplayType.Traceroute },
        { IcmpTypes.DatagramConversionError, IcmpDisplayType.DatagramConversionError },
        { IcmpTypes.MobileHostRedirect, IcmpDisplayType.MobileHostRedirect },
        { IcmpTypes.IPv6WhereAreYou, IcmpDisplayType.IPv6WhereAreYou },
        { IcmpTypes.IPv6IAmHere, IcmpDisplayType.IPv6IAmHere },
        { IcmpTypes.MobileRegistrationRequest, IcmpDisplayType.MobileRegistrationRequest },
        { IcmpTypes.MobileRegistrationReply, IcmpDisplayType.MobileRegistrationReply },
        { IcmpTypes.DomainNameRequest, IcmpDisplayType.DomainNameRequest },
        { IcmpTypes.DomainNameReply, IcmpDisplayType.DomainNameReply },
        { IcmpTypes.Skip, IcmpDisplayType.IcmpSkip },
        { IcmpTypes.Photuris, IcmpDisplayType.Photuris },
        { IcmpTypes.ExperimentalMobilityProtocols, IcmpDisplayType.ExperimentalMobilityProtocol },
    });
    /// <summary>
    /// Reverse of the table above with the same rows. Keep the two in step for the same reason as
    /// the ICMPv6 pair.
    /// </summary>
    private static readonly ReadOnlyDictionary<IcmpDisplayType, IcmpTypes> IcmpDisplayTypeToFacadeTypeConverter = new(new Dictionary<IcmpDisplayType, IcmpTypes>
    {
        { IcmpDisplayType.Any, IcmpTypes.Any },
        { IcmpDisplayType.EchoReply, IcmpTypes.EchoReply },
        { IcmpDisplayType.DestinationUnreachable, IcmpTypes.DestinationUnreachable },
        { IcmpDisplayType.SourceQuench, IcmpTypes.SourceQuench },
        { IcmpDisplayType.Redirect, IcmpTypes.Redirect },
        { IcmpDisplayType.AlternateHostAddress, IcmpTypes.AlternateHostAddress },
        { IcmpDisplayType.Echo, IcmpTypes.EchoRequest },
        { IcmpDisplayType.RouterAdvertisement, IcmpTypes.RouterAdvertisement },
        { IcmpDisplayType.RouterSolicitation, IcmpTypes.RouterSolicitation },
        { IcmpDisplayType.TimeExceeded, IcmpTypes.TimeExceeded },
        { IcmpDisplayType.ParameterProblem, IcmpTypes.ParameterProblem },
        { IcmpDisplayType.Timestamp, IcmpTypes.Timestamp },
        { IcmpDisplayType.TimestampReply, IcmpTypes.TimestampReply },
        { IcmpDisplayType.InformationRequest, IcmpTypes.InformationRequest },
        { IcmpDisplayType.InformationReply, IcmpTypes.InformationReply },
        { IcmpDisplayType.AddressMaskRequest, IcmpTypes.AddressMaskRequest },
        { IcmpDisplayType.AddressMaskReply, IcmpTypes.AddressMaskReply },
        { IcmpDisplayType.Traceroute, IcmpTypes.Traceroute },
        { IcmpDisplayType.DatagramConversionError, IcmpTypes.DatagramConversionError },
        { IcmpDisplayType.MobileHostRedirect, IcmpTypes.MobileHostRedirect },
        { IcmpDisplayType.IPv6WhereAreYou, IcmpTypes.IPv6WhereAreYou },
        { IcmpDisplayType.IPv6IAmHere, IcmpTypes.IPv6IAmHere },
        { IcmpDisplayType.MobileRegistrationRequest, IcmpTypes.MobileRegistrationRequest },
        { IcmpDisplayType.MobileRegistrationReply, IcmpTypes.MobileRegistrationReply },
        { IcmpDisplayType.DomainNameRequest, IcmpTypes.DomainNameRequest },
        { IcmpDisplayType.DomainNameReply, IcmpTypes.DomainNameReply },
        { IcmpDisplayType.IcmpSkip, IcmpTypes.Skip },
        { IcmpDisplayType.Photuris, IcmpTypes.Photuris },
        { IcmpDisplayType.ExperimentalMobilityProtocol, IcmpTypes.ExperimentalMobilityProtocols },
    });

    /// <summary>
    /// Any facade value without a row fails the guard with a message naming it, and otherwise
    /// returns the default IcmpDisplayType left by TryGetValue.
    /// </summary>
    public static IcmpDisplayType ConvertIcmpFacadeTypeToDisplayType(this IcmpTypes icmpType)
    {
        var values = IcmpFacadeTypeToDisplayTypeConverter.TryGetValue(icmpType, out var displayType);
        Guard.Assert(values, $"Unexpected icmp facade type: {icmpType}");

        return displayType;
    }

    /// <summary>
    /// For example, the display value Echo becomes the facade value EchoRequest. A display type
    /// that is not in the table gives the default IcmpTypes if the guard returns.
    /// </summary>
    public static IcmpTypes ConvertIcmpDisplayTypeToFacadeType(this IcmpDisplayType icmpType)
    {
        var hasValue = IcmpDisplayTypeToFacadeTypeConverter.TryGetValue(icmpType, out var facadeType);
        Guard.Assert(hasValue, $"unexpected display type: {icmpType}");

        return facadeType;
    }

    /// <summary>
    /// Maps each kind of permission change to a delegate rather than to a value, because the result
    /// depends on the current mask. Each delegate takes the context-menu view model and a mask, and
    /// returns whatever the matching method on the view model's AccessRuleMask computes from that
    /// mask.
    /// </summary>
    private static readonly ReadOnlyDictionary<PermissionChange, Func<AppPermissionContextMenuViewModel, uint, uint>> PermissionChangeToMaskConverters = new(new Dictionary<PermissionChange, Func<AppPermissionContextMenuViewModel, uint, uint>>
    {
        { PermissionChange.Inherit, (permission, accessMask) => permission.AccessRuleMask.Inherit(accessMask)},
        { PermissionChange.Log, (permission, accessMask) => permission.AccessRuleMask.Log(accessMask)},
        { PermissionChange.Allow, (permission, accessMask) => permission.AccessRuleMask.Allow(accessMask)},
        { PermissionChange.Ask, (permission, accessMask) => permission.AccessRuleMask.Ask(accessMask)},
        { PermissionChange.Deny, (permission, accessMask) => permission.AccessRuleMask.Deny(accessMask)},
    });
    
    /// <summary>
    /// Unlike the ICMP converters, this is not an extension method. The view model is only touched
    /// when the delegate runs, so a null permission passes the guard and then throws
    /// NullReferenceException inside the delegate's call to AccessRuleMask.
    /// </summary>
    public static uint ConvertPermissionToMask(AppPermissionContextMenuViewModel permission, PermissionChange permissionChange, uint accessMask)
    {
        var result = PermissionChangeToMaskConverters.TryGetValue(permissionChange, out var permissionChangeConverter);
        Guard.Assert(result, $"unexpected permission change: {permissionChange}");

        // On a miss, TryGetValue leaves the delegate null, so reaching this line without a match
        // throws NullReferenceException instead of returning a default mask.
        return permissionChangeConverter.Invoke(permission, accessMask);
    }

    /// <summary>
    /// Only three permission types have rows. Block maps to RuleAction.Deny, the one pair whose
    /// names differ, and no row produces any other RuleAction.
    /// </summary>
    private static readonly ReadOnlyDictionary<ApplicationRuleActionPermissionType, RuleAction> PermissionTypeToRuleActionConverter = new(new Dictionary<ApplicationRuleActionPermissionType, RuleAction>
    {
        { ApplicationRuleActionPermissionType.Allow, RuleAction.Allow },
        { ApplicationRuleActionPermissionType.Ask, RuleAction.Ask },
        { ApplicationRuleActionPermissionType.Block, RuleAction.Deny }
    });

    /// <summary>
    /// A permission type other than Allow, Ask or Block fails the guard. If execution continues, it
    /// returns the default RuleAction left by TryGetValue.
    /// </summary>
    public static RuleAction ConvertPermissionTypeToRuleAction(ApplicationRuleActionPermissionType permissionType)
    {
        var result = PermissionTypeToRuleActionConverter.TryGetValue(permissionType, out var ruleAction);
        Guard.Assert(result, $"unexpected permission type: {permissionType}");

        return ruleAction;
    }
}
