/*
 * Defines whether other troubleshooter instances are pending or running. NoOtherInstances is 0, so
 * it is the zero default.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools
{
    public enum TroubleshooterOtherInstancesState: System.UInt32
    {
        NoOtherInstances = 0,
        AnotherInstanceLaunchPending = 1,
        AnotherInstanceRunning = 2,
    }
}
