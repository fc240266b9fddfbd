/*
 * Holds startup options for a Ksn agreement: a patch Guid and a startup mode that defaults to
 * FromSettings.
 */
using System;
using System.Diagnostics;

namespace NorveVia.Kes.UI.Agreements.Ksn;

public class KsnAgreementStartupInfo
{
    public Guid PatchId
    {
        get => patchId;
        set => patchId = value;
    }

    public KsnAgreementStartupMode KsnAgreementStartupMode { get; set; } = KsnAgreementStartupMode.FromSettings;

    /// <summary>
    /// Hidden from debugger views, so the value shows only once, through the PatchId property.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Guid patchId;
}
