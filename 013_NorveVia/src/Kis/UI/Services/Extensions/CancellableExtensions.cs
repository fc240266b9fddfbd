/*
 * Adapts an IAsyncOperationController to the UI ICancellable interface through the ToCancellable
 * extension method. The private wrapper keeps the controller and forwards Cancel to it. Because
 * the null check runs when the wrapper is built, a null controller fails at the ToCancellable
 * call, not later when Cancel is invoked.
 */
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Framework.Guards;
using NorveVia.Platform.NativeInterop.Eka;
using ICancellable = NorveVia.UI.Core.Ucp.ICancellable;

namespace NorveVia.Kis.UI.Services.Extensions
{
    public static class CancellableExtensions
    {
        public static ICancellable ToCancellable(this IAsyncOperationController operationController)
        {
            return new AsyncOperationControllerCancellable(operationController);
        }

        private sealed class AsyncOperationControllerCancellable : ICancellable
        {
            private readonly IAsyncOperationController _asyncOperationController;

            public AsyncOperationControllerCancellable(IAsyncOperationController operationController)
            {
                Guard.ArgumentIsNotNull(operationController, nameof(operationController));
                _asyncOperationController = operationController;
            }

            public void Cancel()
            {
                _asyncOperationController.Cancel();
            }
        }
    }
}
