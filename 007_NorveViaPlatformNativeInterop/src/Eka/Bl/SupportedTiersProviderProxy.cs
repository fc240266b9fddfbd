/*
 * Wraps a native object as ISupportedTiersProvider through BaseProxy. GetSupportedTiers takes
 * tierIds by ref but throws the exception from NativeObjectCall.Absent() first, so the caller's
 * list reference is left as it was.
 */
using System.Runtime.InteropServices.ComTypes;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class SupportedTiersProviderProxy : Details.BaseProxy, ISupportedTiersProvider
    {
        unsafe internal SupportedTiersProviderProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator) {}
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.ISupportedTiersProvider.GetSupportedTiers(ref global::System.Collections.Generic.IList<uint> @tierIds) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
