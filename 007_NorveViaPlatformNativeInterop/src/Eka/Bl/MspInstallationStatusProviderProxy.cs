/*
 * Proxies a native object as IMspInstallationStatusProvider through BaseProxy; its one member
 * throws via NativeObjectCall.Absent().
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.HResults;
using NativeLayouts;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	internal class MspInstallationStatusProviderProxy : BaseProxy, IMspInstallationStatusProvider
	{
		internal unsafe MspInstallationStatusProviderProxy(IObject* @object, IServiceLocator* serviceLocator)
			: base(@object, serviceLocator)
		{
		}
        /// <summary>
        /// The ref status argument keeps whatever value the caller passed, since the body throws
        /// before any write.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IMspInstallationStatusProvider.GetInstallationStatus(ref global::NorveVia.Platform.NativeInterop.Eka.Bl.MspInstallStatus @status) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	}
}
