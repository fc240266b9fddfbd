/*
 * Defines four error scenarios numbered 0 to 3, with CrashOrFreeze as the zero default and Other
 * as 3.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools
{
    public enum ErrorScenario: System.UInt32
    {
        CrashOrFreeze = 0,
        WebPageFailure = 1,
        ActivationFailure = 2,
        Other = 3,
    }
}
