using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    /// <summary>
    /// Defines who started an action. Values run from 0 to 8 and then jump to 1001 and 1002, so the
    /// range has a gap.
    /// </summary>
    public enum InitiatorType: System.UInt32
    {
        Unknown = 0,
        User = 1,
        Product = 2,
        Console = 3,
        Admin = 4,
        ServiceManager = 5,
        TaskManager = 6,
        Scheduler = 7,
        TaskItself = 8,
        ScanTaskManager = 1001,
        Onboarding = 1002,
    }
}
