/*
 * Adapts an IAsyncOperationController to ICancellable: ToCancellable wraps it in a private class
 * whose Cancel only forwards to the controller's Cancel.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Shared.Ucp.Extensions;

public static class CancellableExtensions
{
    public static ICancellable ToCancellable(this IAsyncOperationController operationController)
    {
        return new AsyncOperationControllerCancellable(operationController);
    }

    private sealed class AsyncOperationControllerCancellable : ICancellable
    {
        public AsyncOperationControllerCancellable(IAsyncOperationController operationController)
        {
            // Null is rejected here, so a null controller fails when ToCancellable is called
            // rather than on a later Cancel.
            Guard.ArgumentIsNotNull(operationController);

            _asyncOperationController = operationController;
        }

        public void Cancel()
        {
            _asyncOperationController.Cancel();
        }

        private readonly IAsyncOperationController _asyncOperationController;
    }
}
