/*
 * Defines three alert severities whose values rise from Low at 0 to High at 2.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    public enum AlertSeverity: System.UInt32
    {
        Low = 0,
        Medium = 1,
        High = 2,
    }
}
