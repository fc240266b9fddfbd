/*
 * Yes is 0 and No is 1, so a zero default reads as Yes.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    public enum UpdateTaskSuccessType: System.UInt32
    {
        Yes = 0,
        No = 1,
    }
}
