/*
 * Wraps a native shutdown blocker as ISystemShutdownBlocker via BaseProxy. Both explicit members
 * throw the NativeObjectCall.Absent() exception.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ui
{
    internal class SystemShutdownBlockerProxy : BaseProxy, ISystemShutdownBlocker
    {
        internal unsafe SystemShutdownBlockerProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// Block ignores reason, and Unblock has no block of its own to lift. Each call raises the
        /// exception, so pairing them in try/finally throws from both.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Ui.ISystemShutdownBlocker.Block(global::NorveVia.Platform.NativeInterop.Eka.Bl.ShutdownBlockReason @reason) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Ui.ISystemShutdownBlocker.Unblock() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
