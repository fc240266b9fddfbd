/*
 * Binds a native IBannedHosts object to .NET through BaseProxy, covering listing, banning and
 * unbanning hosts. Each of its four explicit members throws the exception from
 * NativeObjectCall.Absent(), so the ban list is neither read nor changed through this proxy.
 */
using NorveVia.Platform.NativeInterop;
using NativeLayouts;
using NorveVia.Platform.NativeInterop.Exceptions;
using NorveVia.Platform.NativeInterop.Marshallers;
using NorveVia.Platform.NativeInterop.Marshallers.Containers;
using NorveVia.Platform.NativeInterop.Base;
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.IntrusionDetectionSystem
{
internal class BannedHostsProxy : BaseProxy, IBannedHosts
{
	unsafe internal BannedHostsProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
	{
	}
        /// <summary>
        /// The out bannedHosts list is never assigned, because the body cannot complete.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.IntrusionDetectionSystem.IBannedHosts.GetBannedHosts(out global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.IntrusionDetectionSystem.BannedHost> @bannedHosts) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// An Option with or without an IPAddress, and any timeout including zero, all lead to the
        /// throw.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.IntrusionDetectionSystem.IBannedHosts.BanHost(global::NorveVia.UI.Framework.Eka.Optional.Option<global::System.Net.IPAddress> @ip, uint @timeout) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Unbanning works the same way, and the optional address is not inspected.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.IntrusionDetectionSystem.IBannedHosts.UnbanHost(global::NorveVia.UI.Framework.Eka.Optional.Option<global::System.Net.IPAddress> @ip) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// No hosts are unbanned and no bool is returned.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.IntrusionDetectionSystem.IBannedHosts.UnbanAll() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
} //namespace NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.IntrusionDetectionSystem
