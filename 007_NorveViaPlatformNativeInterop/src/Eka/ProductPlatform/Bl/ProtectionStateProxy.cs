/*
 * Proxies a native protection-state object as IProtectionState via BaseProxy; IsSafeMode throws
 * through NativeObjectCall.Absent(), so it yields neither true nor false.
 */
using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl
{
	internal class ProtectionStateProxy : BaseProxy, IProtectionState
	{
		internal unsafe ProtectionStateProxy(IObject* @object, IServiceLocator* serviceLocator)
			: base(@object, serviceLocator)
		{
		}
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.IProtectionState.IsSafeMode() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	}
}
