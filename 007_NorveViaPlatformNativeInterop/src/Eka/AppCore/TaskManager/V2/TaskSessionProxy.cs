using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2
{
    /// <summary>
    /// Thin proxy binding ITaskSession to a native object through BaseProxy.
    /// </summary>
    internal class TaskSessionProxy : BaseProxy, ITaskSession
    {
        internal unsafe TaskSessionProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
