/*
 * Implements IFeatureFlags over a native eka object held by BaseProxy. Both lookups throw the
 * exception from NativeObjectCall.Absent() for any featureId, null included, so no flag value or
 * string is returned.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	// Bl : FeatureFlags

	internal unsafe class FeatureFlagsProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IFeatureFlags
	{
		internal FeatureFlagsProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
		{
		}
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IFeatureFlags.IsFeatureEnabled(string @featureId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        string global::NorveVia.Platform.NativeInterop.Eka.Bl.IFeatureFlags.GetString(string @featureId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	}
}
