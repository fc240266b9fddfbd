/*
 * Exposes IAdvancedDisinfectionWatcher over a native object held by BaseProxy. Every member is an
 * explicit interface implementation whose body throws the exception that NativeObjectCall.Absent()
 * produces, so no call returns a value.
 */
using NativeLayouts;
namespace NorveVia.Platform.NativeInterop
{
	namespace Eka.ProductPlatform
	{
		internal class AdvancedDisinfectionWatcherProxy: Details.BaseProxy,IAdvancedDisinfectionWatcher {

			/// <summary>
			/// Hands the native object pointer and the service locator to BaseProxy; this class
			/// declares no fields of its own.
			/// </summary>
			internal unsafe AdvancedDisinfectionWatcherProxy ( IObject* @object,IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAdvancedDisinfectionWatcher.IsAdvancedDisinfectionStarted() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAdvancedDisinfectionWatcher.ShouldStartAVZCleanupAfterAdvancedDisinfection() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAdvancedDisinfectionWatcher.SetAvzCleanUpWizardStarted() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// isScanStarted is passed by ref but keeps the value the caller set, because the body
        /// throws before any assignment.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAdvancedDisinfectionWatcher.UiIsReadyForSpecialFullScanAfterAD(ref bool @isScanStarted) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
		}

	}

}
