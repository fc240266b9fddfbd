using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2
{
    /// <summary>
    /// Thin proxy binding ITaskType to a native object through BaseProxy.
    /// </summary>
    internal class TaskTypeProxy : BaseProxy, ITaskType
    {
        internal unsafe TaskTypeProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
