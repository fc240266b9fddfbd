/*
 * Result of a start-permission change made over several operations: the total and failed operation
 * counts and the last error code, all assigned only in the constructor.
 */
using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Kis.UI.ApplicationControl.Model
{
	public sealed class SetStartAllowPermissionResult
	{ 
        public SetStartAllowPermissionResult(uint totalOperationCount, uint failedOperationCount, ResultCode lastError)
		{
            TotalOperationCount = totalOperationCount;
            FailedOperationCount = failedOperationCount;
            LastError = lastError;
		}		

        public uint TotalOperationCount { get; private set; }
        public uint FailedOperationCount { get; private set; }
        public ResultCode LastError { get; private set; }
    }
}
