/*
 * Presents an eka.IObject pointer as IServiceLifetimeManager; the constructor forwards both
 * pointers to BaseProxy.
 */
using eka;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde.Ui
{
    internal class ServiceLifetimeManagerProxy : BaseProxy, IServiceLifetimeManager
    {
        internal unsafe ServiceLifetimeManagerProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        /// <summary>
        /// Run throws rather than returning a bool.
        /// </summary>
        bool IServiceLifetimeManager.Run() => throw NativeObjectCall.Absent();
    }
}
