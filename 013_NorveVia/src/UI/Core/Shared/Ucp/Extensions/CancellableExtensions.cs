/*
 * Wraps an IAsyncOperationController as an ICancellable whose Cancel forwards to that controller,
 * and also builds a no-op wrapper around a null controller.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Shared.Ucp.Extensions;

public static class CancellableExtensions
{
    public static ICancellable ToCancellable(this IAsyncOperationController operationController)
    {
        // Null is rejected here, so only GetEmptyCancellableOperation produces the no-op wrapper.
        return new AsyncOperationControllerCancellable(Guard.EnsureArgumentIsNotNull(operationController));
    }

    public static ICancellable GetEmptyCancellableOperation()
    {
        return new AsyncOperationControllerCancellable(null);
    }

    private sealed class AsyncOperationControllerCancellable : ICancellable
    {
        private readonly IAsyncOperationController _asyncOperationController;

        public AsyncOperationControllerCancellable(IAsyncOperationController operationController)
        {
            _asyncOperationController = operationController;
        }

        public void Cancel()
        {
            // The null-conditional call is what makes the empty wrapper's Cancel do nothing.
            _asyncOperationController?.Cancel();
        }
    }
}
