using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2
{
    /// <summary>
    /// Thin proxy binding ITaskProfile to a native object through BaseProxy.
    /// </summary>
    internal class TaskProfileProxy : BaseProxy, ITaskProfile
    {
        internal unsafe TaskProfileProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
