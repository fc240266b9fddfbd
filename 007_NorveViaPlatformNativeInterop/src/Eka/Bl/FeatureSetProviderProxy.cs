/*
 * Presents a native feature set provider as IFeatureSetProvider via BaseProxy. GetFeatureSet,
 * implemented explicitly, throws the NativeObjectCall.Absent() exception rather than returning a
 * FeatureSet value.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class FeatureSetProviderProxy : BaseProxy, IFeatureSetProvider
    {
        internal unsafe FeatureSetProviderProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        global::NorveVia.Platform.NativeInterop.Eka.Bl.FeatureSet global::NorveVia.Platform.NativeInterop.Eka.Bl.IFeatureSetProvider.GetFeatureSet() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
