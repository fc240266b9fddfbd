/*
 * Reads the running sessions of one user for a given SessionType, and resets running sessions from
 * a start time, reporting success as a one-byte bool.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Parctrl
{
    [Details.Interface(Id = 0x51F6E2E4u)]
    public interface IRunningSessionsProvider : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface,
                                                System.IDisposable
    {
        IList<RunningSession> GetRunningSessions(string userId, SessionType type);

        [return: MarshalAs(UnmanagedType.U1)]
        bool ResetRunningSessions(DateTime startTime);
    }
    /// <summary>
    /// Values run 0, 1 and 2 in declaration order.
    /// </summary>
    public enum SessionType : uint
    {
        ComputerContol,
        InternetControl,
        ApplicationContorl
    }
}
