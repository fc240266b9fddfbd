/*
 * Declares a native-backed interface for listing banned hosts and lifting bans, either for chosen
 * addresses or for all hosts at once. BannedHostsProxy binds the interface to a native object
 * pointer and a service locator through BaseProxy. The proxy implements all three members
 * explicitly, and each one throws the exception from NativeObjectCall.Absent.
 */
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Ids
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.Platform.NativeInterop.Details.Aliases;
    using NorveVia.Platform.NativeInterop.Details.VTable;
    using NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.IntrusionDetectionSystem;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using NorveVia.UI.Framework.Eka.Optional;
    /// <summary>
    /// Represents 'IBannedHosts' Interface.
    /// </summary>
    [Interface(Id = 0xa540c6f7U)]
    public interface IBannedHosts : IUnknownInterface, IDisposable
    {
    /// <summary>
    /// Unlike the other two members, this one reports its outcome as a ResultCode and returns the
    /// list through the out parameter.
    /// </summary>
    ResultCode GetBannedHosts(out IList<BannedHost> bannedHosts);

    /// <summary>
    /// Each address is wrapped in Option, so a list entry may hold no address at all.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool UnbanHosts(IList<Option<IPAddress>> hosts);

    [return: MarshalAs(UnmanagedType.U1)]
    bool UnbanAll();
    }
#region Wrappers

/// <summary>
/// IBannedHosts wrapper class.
/// </summary>
internal partial class BannedHostsProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IBannedHosts
{
    /// <summary>
    /// Keeps no state beyond what BaseProxy stores from the two pointers.
    /// </summary>
    internal unsafe BannedHostsProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }
        /// <summary>
        /// Since the body throws, bannedHosts is never assigned for the caller.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Ids.IBannedHosts.GetBannedHosts(out global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.IntrusionDetectionSystem.BannedHost> @bannedHosts) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Ids.IBannedHosts.UnbanHosts(global::System.Collections.Generic.IList<global::NorveVia.UI.Framework.Eka.Optional.Option<global::System.Net.IPAddress>> @hosts) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Takes no arguments and throws like the other members, so no bans are lifted through this
        /// proxy.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Ids.IBannedHosts.UnbanAll() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
#endregion
}
