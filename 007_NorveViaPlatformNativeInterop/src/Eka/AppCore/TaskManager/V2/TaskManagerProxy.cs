using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2
{
    /// <summary>
    /// Thin proxy binding ITaskManager to a native object through BaseProxy.
    /// </summary>
    internal class TaskManagerProxy : BaseProxy, ITaskManager
    {
        internal unsafe TaskManagerProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
