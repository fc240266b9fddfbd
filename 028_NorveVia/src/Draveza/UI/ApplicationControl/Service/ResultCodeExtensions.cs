/*
 * Classifies native result codes and turns them into bools. CheckResult logs a failure either as a
 * user cancellation or as an error with the code, and every batch helper in the session extensions
 * uses it.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.ApplicationControl.Service;

public static class ResultCodeExtensions
{
    /// <summary>
    /// Matched against the raw integer value of the result code.
    /// </summary>
    private const int CancelledResultCode = -2147483567;

    private static readonly ComponentTracer Tracer = ComponentTracer.Get("ApplicationManager");

    public static bool IsCancelled(this ResultCode result)
        => (int)result == CancelledResultCode;

    /// <summary>
    /// sFalse counts as success as well as sOk.
    /// </summary>
    public static bool IsSucceeded(this ResultCode result)
        => result == ResultCode.sOk || result == ResultCode.sFalse;

    public static bool IsFailed(this ResultCode result)
        => !IsSucceeded(result);

    /// <summary>
    /// Returns true on success without logging. On failure it logs at information level for a
    /// cancellation and at error level otherwise, then returns false.
    /// </summary>
    public static bool CheckResult(this ResultCode result, string operation)
    {
        if (result.IsFailed())
        {
            if (result.IsCancelled())
            {
                Tracer.TraceInformation(
                    $"Operation {operation} aborted by user");
            }
            else
            {
                Tracer.TraceError(
                    $"Operation {operation} failed with {result}");
            }
            return false;
        }

        return true;
    }
}
