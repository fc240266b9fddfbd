/*
 * Tracks one task state-change request. The constructor stores a label for the request and an
 * optional handler, and traces creation. On completion, the native integer result is cast to
 * ResultCode, traced with the label and the object's hash code, and passed to the handler if one
 * was given.
 */
using System;
using NorveVia.Platform.NativeInterop.Adapters.Eka.Utils;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.UI.Core.Eka;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Platform.Services.Tasks.Common
{
    /// <inheritdoc />
    public sealed class StateChangeRequestCompletionCallback : CallbackBase, IStateChangeRequestCompletionCallback
    {
        private readonly string _request;

        private readonly Action<ResultCode>? _callback;

        public StateChangeRequestCompletionCallback(string request, Action<ResultCode>? callback = null)
            : base(new ComponentTracerParameters("TM2Task"))
        {
            // The hash code ties the "created" and "completed" trace lines of the same request
            // together.
            Tracer.TraceInformation($"state change {request} request {GetHashCode()} created");
            _request = request;
            _callback = callback;
        }

        /// <summary>
        /// IStateChangeRequestCompletionCallback implementation
        /// </summary>
        /// <param name="result"><see cref="ResultCode"/></param>
        /// <returns>true</returns>
        public bool StateChangeRequestCompleted(int result)
        {
            var res = (ResultCode)result;

            Tracer.TraceInformation($"state change {_request} request {GetHashCode()} completed {(ResultCode)result}");

            _callback?.Invoke(res);
            // Returns true whatever the result code, and whether or not a handler exists.
            return true;
        }
    }
}
