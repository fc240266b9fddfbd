/*
 * Implements IEnvironment over a native task manager pointer: the constructor stores it and
 * rejects null, and ExpandEnvironmentString expands a string through native code, turning native
 * errors into exceptions.
 */
using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Enums;
using NorveVia.Platform.NativeInterop.Details;


namespace NorveVia.Platform.NativeInterop
{
    public partial class RestoreToolTaskManagerBasedEnvironment
        : IEnvironment
    {
        private unsafe cTaskManager* m_taskManager;
        public unsafe RestoreToolTaskManagerBasedEnvironment(void* taskManager)
        {
            m_taskManager = (cTaskManager*)taskManager;

            if (taskManager == null)
                throw new ArgumentException("failed: taskManager");
        }

        public virtual string ExpandEnvironmentString(string stringForExpand)
        {
            // During shutdown the input is returned unexpanded and no native call is made.
            if (Helper.g_shutdown)
                return stringForExpand;
            int errorResult = 0;
            var rawEnvironmentString = ExpandPragueEnvironmentString(stringForExpand, ref errorResult);
            RemotingErrorPolicy.ProcessPragueError(errorResult);
            // The code is checked only after RemotingErrorPolicy has seen it; a set high bit,
            // meaning a negative value, throws InvalidOperationException.
            if ((errorResult & 0x80000000) != 0)
            {
                throw new System.InvalidOperationException(string.Format("Prague error: {0} return 0x{1:X}. {2}", "error", errorResult, string.IsNullOrEmpty("") ? "" : string.Format("Details: {0}.", "")));
            }
            // Keeps this object alive until the native call has returned.
            GC.KeepAlive(this);
            return rawEnvironmentString;
        }
    }
}
