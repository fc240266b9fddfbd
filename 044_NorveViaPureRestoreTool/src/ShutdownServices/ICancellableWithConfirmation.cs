/*
 * Cancellation that reports its outcome later through a bool callback.
 */
using System;

namespace NorveVia.Pure.RestoreTool.ShutdownServices
{
    public interface ICancellableWithConfirmation
    {
        void CancelWithConfirmation(Action<bool> cancelCallback);
    }
}
