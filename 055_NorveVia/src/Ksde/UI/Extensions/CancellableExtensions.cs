/*
 * Adapts an IAsyncOperationController to ICancellable: the extension method wraps the controller
 * in a private sealed class, and calling Cancel on that wrapper forwards straight to the
 * controller's own Cancel.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Core.Ucp;
using ICancellable = NorveVia.UI.Core.Shared.Ucp.ICancellable;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Extensions
{
  public static class CancellableExtensions
  {
    /// <summary>
    /// Each call creates a new wrapper around the given controller, which is checked by the guard
    /// in the constructor.
    /// </summary>
    public static ICancellable ToCancellable(this IAsyncOperationController operationController)
    {
      return new AsyncOperationControllerCancellable(operationController);
    }

    private sealed class AsyncOperationControllerCancellable : ICancellable
    {
      public AsyncOperationControllerCancellable(IAsyncOperationController operationController)
      {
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
}
