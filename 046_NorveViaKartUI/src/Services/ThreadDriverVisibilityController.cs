/*
 * Turns forced thread visibility on or off for the current process through a native controller.
 * Both public methods go through one helper. It traces the process id, calls the native controller
 * with it and the flag, and logs an error when the result is not sOk. Failures are never thrown to
 * the caller.
 */
using System;

using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product.Utils;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kart.UI.Services
{
    public sealed class ThreadDriverVisibilityController : IThreadDriverVisibilityController
    {
        private readonly IThreadVisibilityController _nativeController;
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Services");

        public ThreadDriverVisibilityController(IThreadVisibilityController nativeController)
        {
            nativeController.ArgumentIsNotNull(nameof(nativeController));
            _nativeController = nativeController;
        }

        public void SetThreadVisibilty()
        {
            ChangeThreadVisibility(true);
        }

        public void RemoveThreadVisibility()
        {
            ChangeThreadVisibility(false);
        }

        private void ChangeThreadVisibility(bool visible)
        {
            // Read on each call; the same id is used both in the trace message and in the native
            // call.
            var currentProcessId = Environment.ProcessId;
            Tracer.TraceInformation(
                visible
                    ? $"Set visibility for current process id = {currentProcessId}"
                    : $"Remove visibility for current process id = {currentProcessId}");

            var result = _nativeController.SetThreadVisibilityForced(
                currentProcessId,
                visible);

            // Any non-success code is only traced, so callers cannot tell whether the change took
            // effect.
            if (result != ResultCode.sOk)
            {
                Tracer.TraceError(
                    $"Change process visibiliy failed with {result}");
            }
        }
    }
}
