/*
 * Exposes a native Shellex manager as IShellexManager through BaseProxy.
 * RegisterViaPackageRegistrator throws the NativeObjectCall.Absent() exception, so it never
 * reports success or failure.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ui
{
    internal class ShellexManagerProxy : BaseProxy, IShellexManager
    {
        internal unsafe ShellexManagerProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Ui.IShellexManager.RegisterViaPackageRegistrator() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
