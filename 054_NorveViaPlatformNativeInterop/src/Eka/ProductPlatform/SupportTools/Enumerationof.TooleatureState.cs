/*
 * Defines the troubleshooter states that ISupportInfoCollector reports and that its events
 * receive. TroubleshooterNotRunning is 0.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools
{
    public enum TroubleshooterState: System.UInt32
    {
        TroubleshooterNotRunning = 0,
        TroubleshooterRunning = 1,
        SessionInProgress = 2,
    }
}
