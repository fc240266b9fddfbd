/*
 * Proxy binding a native object and a service locator to IRegistryProblemRegistry. Neither of its
 * methods reaches native code.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{
    internal class RegistryProblemRegistryProxy : BaseProxy, IRegistryProblemRegistry
    {
        internal unsafe RegistryProblemRegistryProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// GetRecords throws the exception from NativeObjectCall.Absent(), so neither out parameter
        /// is set and no bool is returned.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.IRegistryProblemRegistry.GetRecords(out bool @wasTaskFinished, out global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.RegistryProblem> @result) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// ClearScanData throws the same way.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.IRegistryProblemRegistry.ClearScanData() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
