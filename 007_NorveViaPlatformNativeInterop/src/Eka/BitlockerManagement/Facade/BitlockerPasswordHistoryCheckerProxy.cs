/*
 * Binds a native IObject pointer and a service locator to IBitlockerPasswordHistoryChecker by
 * passing both to BaseProxy. Its single interface method throws the exception built by
 * NativeObjectCall.Absent().
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.BitlockerManagement.Facade
{ 
    unsafe class BitlockerPasswordHistoryCheckerProxy : BaseProxy, IBitlockerPasswordHistoryChecker
    { 
        internal unsafe BitlockerPasswordHistoryCheckerProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// Reachable only through the interface type. The encrypted password argument is never
        /// read.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.BitlockerManagement.Facade.IBitlockerPasswordHistoryChecker.IsPasswordUsed(string @encryptedPassword) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
