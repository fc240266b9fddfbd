/*
 * Binds a native object and service locator to IDebuggingMechanismsFacade through BaseProxy. Both
 * interface members throw the exception built by NativeObjectCall.Absent(), so no ResultCode is
 * returned and the out flags never reach the caller.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class DebuggingMechanismsFacadeProxy : Details.BaseProxy, IDebuggingMechanismsFacade
    {
        internal unsafe DebuggingMechanismsFacadeProxy(NativeLayouts.IObject* @object,
                                                       NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// The enabled argument is not read, because the throw happens before any use.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IDebuggingMechanismsFacade.SetDebuggingMechanismsEnabled(bool @enabled, out bool @needRebootToApply) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IDebuggingMechanismsFacade.AreDebuggingMechanismsEnabled(out bool @enabled, out bool @isRebootToApplyPending) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
