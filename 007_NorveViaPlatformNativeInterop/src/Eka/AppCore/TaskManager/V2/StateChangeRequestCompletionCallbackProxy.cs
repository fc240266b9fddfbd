/*
 * Wraps a native object pointer and service locator, passed unchanged to BaseProxy, as an
 * IStateChangeRequestCompletionCallback. Its single explicit member throws the exception returned
 * by NativeObjectCall.Absent(), so a completion report through this proxy never yields a bool for
 * any resultCode.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2
{
    internal class StateChangeRequestCompletionCallbackProxy : BaseProxy, IStateChangeRequestCompletionCallback
    {
        internal unsafe StateChangeRequestCompletionCallbackProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.IStateChangeRequestCompletionCallback.StateChangeRequestCompleted(int @resultCode) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
