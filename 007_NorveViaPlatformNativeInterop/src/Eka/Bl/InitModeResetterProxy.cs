/*
 * Wraps a native object as IInitModeResetter through BaseProxy. Each of its three boolean queries
 * throws the exception from NativeObjectCall.Absent().
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System.Collections.Concurrent;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeLayouts;
    /// <summary>
    /// This interface provides possibility to utilities to reset
    /// installation produced once by configurator
    /// </summary>
    internal class InitModeResetterProxy : BaseProxy,  IInitModeResetter
    {
        /// <summary>
        /// Only unsafe internal code can call this. It passes both pointers to BaseProxy.
        /// </summary>
        unsafe internal InitModeResetterProxy(IObject* @object, IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }


        global::System.Boolean IInitModeResetter.IsInitMode() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        global::System.Boolean IInitModeResetter.IsFirstStartAfterInstall() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// Although the name suggests a wait, this body throws at once rather than blocking.
        /// </summary>
        global::System.Boolean IInitModeResetter.WaitResetInitModeCompletion() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

}
