/*
 * Defines whether threats were detected, with NoThreats as the zero default.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    public enum ThreatsDetectType: System.UInt32
    {
        NoThreats = 0,
        Threats = 1,
    }
}
