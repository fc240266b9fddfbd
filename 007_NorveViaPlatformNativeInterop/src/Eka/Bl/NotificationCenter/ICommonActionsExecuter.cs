/*
 * Actions the notification center can request: reboot, restart the application, and process or
 * discard threats either singly by a 64-bit threat ID or together by a 32-bit group ID, with or
 * without a ThreatProcessingContext.
 */
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    /// <summary>
    /// Common actions executer for Notification center.
    /// </summary>
    [Details.Interface(Id = 0x01C3B4FEu)]
    public interface ICommonActionsExecuter : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// Each bool result in this interface is marshalled as a single byte (U1), not as the
        /// four-byte default.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool Reboot();

        [return: MarshalAs(UnmanagedType.U1)]
        bool RestartApplication();

        [return: MarshalAs(UnmanagedType.U1)]
        bool ProcessThreat(ulong threatID);

        [return: MarshalAs(UnmanagedType.U1)]
        bool ProcessThreats(uint threatGroupID);

        [return: MarshalAs(UnmanagedType.U1)]
        bool ProcessThreatWithContext(ulong threatID, ThreatProcessingContext context);

        [return: MarshalAs(UnmanagedType.U1)]
        bool ProcessThreatsWithContext(uint threatGroupID, ThreatProcessingContext context);

        [return: MarshalAs(UnmanagedType.U1)]
        bool DiscardThreat(ulong threatID);

        [return: MarshalAs(UnmanagedType.U1)]
        bool DiscardThreats(uint threatGroupID);
    }
}
