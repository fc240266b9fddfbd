/*
 * Binds a native object to IUIStarter through BaseProxy. Start throws the exception from
 * NativeObjectCall.Absent() without reading commandLine.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ui
{
    internal class UIStarterProxy : Details.BaseProxy, IUIStarter
    {
        internal unsafe UIStarterProxy(NativeLayouts.IObject* @object,
                                       NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Ui.IUIStarter.Start(string @commandLine) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
