using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ui
{
    /// <summary>
    /// Thin proxy binding ISystemShutdownBlocker to a native object through BaseProxy.
    /// </summary>
    internal class SystemShutdownBlockerProxy : BaseProxy, ISystemShutdownBlocker
    {
        internal unsafe SystemShutdownBlockerProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
