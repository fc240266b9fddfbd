/*
 * Binds a native object to ISelfDefenceControlFacade through BaseProxy. Starting or stopping the
 * screenshot protection session, updating the protected Rect, and the availability check each
 * throw the exception from NativeObjectCall.Absent(). None of the four returns a bool.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class SelfDefenceControlFacadeProxy : Details.BaseProxy, ISelfDefenceControlFacade
    {
        internal unsafe SelfDefenceControlFacadeProxy(NativeLayouts.IObject* @object,
                                                      NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ISelfDefenceControlFacade.StartScreenshotProtectionSession() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ISelfDefenceControlFacade.StopScreenshotProtectionSession() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The Rect argument, of type ScreenshotProtectionManager.Rect, is taken by value and is
        /// not read before the throw.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ISelfDefenceControlFacade.UpdateProtectedRect(global::NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.ScreenshotProtectionManager.Rect @rect) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ISelfDefenceControlFacade.IsKlifAvailable() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
