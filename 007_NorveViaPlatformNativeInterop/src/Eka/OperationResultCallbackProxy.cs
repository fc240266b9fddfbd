/*
 * Represents a native IOperationResultCallback through BaseProxy. OnCompleted throws the
 * NativeObjectCall.Absent() exception for every result code, so it never returns a bool.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka
{
    internal class OperationResultCallbackProxy : BaseProxy, IOperationResultCallback
    {
        internal unsafe OperationResultCallbackProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.IOperationResultCallback.OnCompleted(int @result) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
