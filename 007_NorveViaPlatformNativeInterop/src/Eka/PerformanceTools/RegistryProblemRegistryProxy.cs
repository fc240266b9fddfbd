using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{
    /// <summary>
    /// Managed proxy over the native registry-problem registry object.
    /// </summary>
    internal class RegistryProblemRegistryProxy : BaseProxy, IRegistryProblemRegistry
    {
        internal unsafe RegistryProblemRegistryProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
