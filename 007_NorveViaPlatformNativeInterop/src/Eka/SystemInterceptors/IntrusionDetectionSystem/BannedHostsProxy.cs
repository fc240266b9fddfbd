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
/// <summary>
/// Managed proxy for the native banned hosts service; the native object and service locator are
/// kept by the base proxy.
/// </summary>
internal class BannedHostsProxy : BaseProxy, IBannedHosts
{
	unsafe internal BannedHostsProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
	{
	}
}
} //namespace NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.IntrusionDetectionSystem
