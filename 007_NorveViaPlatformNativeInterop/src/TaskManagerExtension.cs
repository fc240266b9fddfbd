/*
 * Adds AskAction to ITaskManager in two overloads, one naming the target by ProfileName and one by
 * numeric task id. Both call TryAskAction, hand the code to
 * RemotingErrorPolicy.ProcessPragueError, and then return quietly for Ok, OkDecided or False but
 * throw InvalidOperationException for anything else.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums.Platform;
using NorveVia.Platform.NativeInterop.Enums;

namespace NorveVia.Platform.NativeInterop
{
    public static class TaskManagerExtension
    {
        public static void AskAction<T>(this ITaskManager taskManager, T t, ProfileName profile, AskActions actionId)
            where T : PragueStruct, new()
        {
            PragueErrorCode result = taskManager.TryAskAction(t, profile, actionId);
            RemotingErrorPolicy.ProcessPragueError((int) result);
            switch (result)
            {
                case PragueErrorCode.Ok:
                case PragueErrorCode.OkDecided:
                // False counts as a handled outcome here, not an error, so a caller gets no signal
                // that the answer was negative.
                case PragueErrorCode.False:
                    return;
                default:
                    // The message shows the code in hex after the literal word result.
                    throw new System.InvalidOperationException(string.Format("Prague error: {0} return 0x{1:X}.", "result", result));
            }
        }
        public static void AskAction<T>(this ITaskManager taskManager, T t, uint taskId, AskActions actionId) where T : PragueStruct, new()
        {
            PragueErrorCode result = taskManager.TryAskAction(t, taskId, actionId);
            RemotingErrorPolicy.ProcessPragueError((int)result);
            switch (result)
            {
                case PragueErrorCode.Ok:
                case PragueErrorCode.OkDecided:
                case PragueErrorCode.False:
                    return;
                default:
                    throw new System.InvalidOperationException(string.Format("Prague error: {0} return 0x{1:X}.", "result", result));
            }
        }
    }
}
