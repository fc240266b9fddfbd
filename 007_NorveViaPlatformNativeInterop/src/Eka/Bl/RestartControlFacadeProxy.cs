/*
 * Binds a native object to IRestartControlFacade through BaseProxy. RestartApplication and
 * RestartOs each throw the exception from NativeObjectCall.Absent() instead of returning a bool.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class RestartControlFacadeProxy : Details.BaseProxy, IRestartControlFacade
    {
        internal unsafe RestartControlFacadeProxy(NativeLayouts.IObject* @object,
                                                  NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IRestartControlFacade.RestartApplication() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IRestartControlFacade.RestartOs() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
