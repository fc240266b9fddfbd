/*
 * Implements ICommonPlatformTestFacade over a native object and service locator that the
 * constructor passes straight to BaseProxy. Its twenty members cover tray menus, schedules,
 * feature flags, forced crashes and release-state checks. Each one throws the value
 * NativeObjectCall.Absent() returns, so no argument is read and no ref parameter is written.
 */
using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts.types;
using NativeLayouts.types.err;

namespace NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade
{
	internal class CommonPlatformTestFacadeProxy : BaseProxy, ICommonPlatformTestFacade
	{
		unsafe internal CommonPlatformTestFacadeProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}
        /// <summary>
        /// The command number is not interpreted; every value ends in the same exception, so no
        /// tray navigation happens through this proxy.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.ICommonPlatformTestFacade.NavigateFromTrayMenu(uint @command) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The ref content is left as the caller passed it, because the throw comes before any
        /// assignment.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.ICommonPlatformTestFacade.GetTrayContextMenuContent(ref global::NorveVia.Platform.NativeInterop.Eka.Ui.Tray.SerializableSubMenuContent @content) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The interface declares a ResultCode result, but none is produced here.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.ICommonPlatformTestFacade.IsReleaseState() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.ICommonPlatformTestFacade.TriggerPriorityInversionTrap() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The exception the caller sees is the one NativeObjectCall.Absent() supplies, not one
        /// raised on the native side.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.ICommonPlatformTestFacade.ExecuteUnhandledException() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.ICommonPlatformTestFacade.UpdateBases(string @url) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Neither the expected nor the updated delay is compared or applied; both uint values are
        /// dropped along with the schedule name.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.ICommonPlatformTestFacade.UpdatePragueScheduleDelay(string @scheduleName, uint @expectedDelay, uint @updatedDelay) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The list reference passed by ref is neither replaced nor filled, so the caller's list
        /// gains no schedules.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.ICommonPlatformTestFacade.GetAllSchedules(ref global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.ScheduleInfo> @allSchedules) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.ICommonPlatformTestFacade.ForceRunScheduleByName(string @scheduleName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The timeshift value is ignored, just like the schedule name.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.ICommonPlatformTestFacade.RunScheduleByNameIn(string @scheduleName, uint @timeshift) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// No dump is written and nothing crashes through this member; the call only throws.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.ICommonPlatformTestFacade.CrashProductWithDump() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Although named Async, this member throws at once on the calling thread, and no request
        /// is queued.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.ICommonPlatformTestFacade.SendRebootProductRequestAsync() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.ICommonPlatformTestFacade.SendKsnSegmentSwitchedRequestAsync() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The password string passed by ref comes back unchanged, since nothing is assigned before
        /// the throw.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.ICommonPlatformTestFacade.EncryptPasswordByLegacyCryptor(ref string @password) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.ICommonPlatformTestFacade.IsFeatureFlagEnabled(string @featureId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// featureId is not looked up, and value keeps its incoming content when the exception
        /// leaves the call.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.ICommonPlatformTestFacade.GetFeatureFlagValue(string @featureId, ref string @value) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.ICommonPlatformTestFacade.CrashProductWithStackBufferOverrun() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.ICommonPlatformTestFacade.IsApplicationVerifierEnabled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.ICommonPlatformTestFacade.TestHungDetectorInReleaseState() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Like the other two crash members, this one only throws on the managed side.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.ICommonPlatformTestFacade.CrashProductWithBusyLoaderLock() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	}
}
