/*
 * Bit flags for choosing licenses, so options combine with bitwise OR; None is zero.
 */
using System;

namespace NorveVia.Kis.BL.Activation.Steps
{
    [Flags]
    internal enum UcpLicensesSelectionOptions
    {
        None = 0,
        ActivateSingleLicense = 1 << 0,
        ActivateTrial = 1 << 1,
        ActivateFree = 1 << 2,
        ActivateFreeFromKFA = 1 << 3,
        ActivateTrialOptOut = 1 << 4,
    }
}
