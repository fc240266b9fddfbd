/*
 * Formats trace messages for the VirtualKeyboard component and posts the write to the UI
 * dispatcher at Background priority. Each level method checks whether its level is enabled and
 * returns early if not, then guards its arguments. TraceProtectedInfoAsync forwards to
 * TraceInformationAsync only outside release mode.
 */
using System;
using System.Windows.Threading;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kis.UI.VirtualKeyboard.ViewModel
{
    public static class VirtualKeyboardTracer
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("VirtualKeyboard");

        public static void TraceInformationAsync(string format, params object[] args)
        {
            // The level check comes before the guards, so with info tracing off even null
            // arguments return without throwing.
            if (!ComponentTracer.CanTraceInfo)
                return;
            
            Guard.ArgumentIsNotNull(format, null, nameof(format));
            Guard.ArgumentIsNotNull(args, null, nameof(args));

            try
            {
                // string.Format runs inside the lambda, so the message is built when the posted
                // action runs and reads args at that point.
                Executers.InUiAsync(() => Trace.TraceInformation(string.Format(format, args)), DispatcherPriority.Background);
            }
            catch (Exception exc)
            {
                // Exceptions from posting go to the exception policy with the format string as
                // context instead of reaching the caller.
                ExceptionPolicy.ProcessExceptionInService(exc, format);
            }
        }

        public static void TraceErrorAsync(string format, params object[] args)
        {
            if (!ComponentTracer.CanTraceError)
                return;
            
            Guard.ArgumentIsNotNull(format, null, nameof(format));
            Guard.ArgumentIsNotNull(args, null, nameof(args));

            try
            {
                Executers.InUiAsync(() => Trace.TraceError(string.Format(format, args)), DispatcherPriority.Background);
            }
            catch (Exception exc)
            {
                ExceptionPolicy.ProcessExceptionInService(exc, format);
            }
        }

        public static void TraceProtectedInfoAsync(string format, params object[] args)
        {
            // Unlike the two level methods, the guards run unconditionally here, so null arguments
            // throw even in release mode.
            Guard.ArgumentIsNotNull(format, null, nameof(format));
            Guard.ArgumentIsNotNull(args, null, nameof(args));

            if (!NativeConstants.IsReleaseMode)
            {
                TraceInformationAsync(format, args);
            }
        }
    }
}
