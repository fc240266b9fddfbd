/*
 * Implements IPlatformTestFacade over a native object and service locator passed straight to
 * BaseProxy. All five members throw the value NativeObjectCall.Absent() returns, so none of them
 * reaches the native side.
 */
using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts.types;
using NativeLayouts.types.err;

namespace NorveVia.Platform.NativeInterop.Eka.BlTestFacade
{
	internal class PlatformTestFacadeProxy : BaseProxy, IPlatformTestFacade
	{
		unsafe internal PlatformTestFacadeProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}
        /// <summary>
        /// The pid is a long and is ignored; any value, negative ones included, leads to the same
        /// exception.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.BlTestFacade.IPlatformTestFacade.RegisterInvisibleProcess(long @pid) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.BlTestFacade.IPlatformTestFacade.WaitIntegrityControlWarmup() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The three ref values come back exactly as the caller supplied them, because the throw
        /// happens before any assignment.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.BlTestFacade.IPlatformTestFacade.GetABTestFakeSettingsValues(ref bool @valueKey1, ref uint @valueKey2, ref string @valueKey3) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.BlTestFacade.IPlatformTestFacade.FlushFakeABTest() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.BlTestFacade.IPlatformTestFacade.FlushStatisticsToReports() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	}
}
