/*
 * Presents a native feature flag store as IFeatureFlags via BaseProxy. Both explicit members throw
 * the NativeObjectCall.Absent() exception.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    internal class FeatureFlagsProxy : BaseProxy, IFeatureFlags
    {
        internal unsafe FeatureFlagsProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }

        bool IFeatureFlags.IsFeatureEnabled(string featureId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// GetString leaves result unassigned and returns no ResultCode for any featureId.
        /// </summary>
        ResultCode IFeatureFlags.GetString(string featureId,out string result) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
