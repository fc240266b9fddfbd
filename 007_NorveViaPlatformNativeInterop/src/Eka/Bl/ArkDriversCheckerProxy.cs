/*
 * Exposes IArkDriversChecker over a native eka object held by BaseProxy, but both checks throw the
 * exception from NativeObjectCall.Absent(), so a caller never gets a true or false back.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	// Bl : ArkDriversChecker

	internal unsafe class ArkDriversCheckerProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IArkDriversChecker
	{
		internal ArkDriversCheckerProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
		{
		}
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IArkDriversChecker.IsDeviceGuardSupported() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IArkDriversChecker.IsArkmonSupported() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	}
}
