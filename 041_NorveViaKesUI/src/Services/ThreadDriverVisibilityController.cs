/*
 * Asks the native thread visibility controller to force visibility on or off for the current
 * process. Both public methods pass through one helper that differs only in the flag. Failures are
 * logged and not thrown, so callers cannot tell whether the change took effect.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product.Utils;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kes.UI.Services
{
    public sealed class ThreadDriverVisibilityController : IThreadDriverVisibilityController
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Services");

        private readonly IThreadVisibilityController _nativeController;

        public ThreadDriverVisibilityController(IThreadVisibilityController nativeController)
        {
            Guard.ArgumentIsNotNull(nativeController, nameof(nativeController));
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
            int currentProcessId = Environment.ProcessId;
            Tracer.TraceInformation(visible ? $"Set visibility for current process id = {currentProcessId}" : $"Remove visibility for current process id = {currentProcessId}");
            // The id of the current process is passed, so this always targets this process and
            // never another one.
            ResultCode res = _nativeController.SetThreadVisibilityForced(currentProcessId, visible);
            // Any code other than sOk is logged with its value and then ignored.
            if (res != ResultCode.sOk)
            {
                Tracer.TraceError($"Change process visibiliy failed with {res}");
            }
        }
    }
}
