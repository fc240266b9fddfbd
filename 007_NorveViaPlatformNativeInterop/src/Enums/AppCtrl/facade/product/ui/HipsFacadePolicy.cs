using System;

namespace NorveVia.Platform.NativeInterop.Enums.AppCtrl.facade.product.ui;

/// <summary>
/// The application control facade settings' PolicyMandatoriedFields: the flags of the settings a
/// policy enforces, as ApplicationControlFacadeSettings.GetPolicyMandatoriedFields hands them on.
/// </summary>
[Flags]
public enum HipsFacadePolicy : ulong
{
    // The policy blocks editing a subset of the rules (the network monitor's rule commands read it);
    // not pinned by the code: the next free bit.
    F_RULES_BLOCKED_SUBSET = 1,
}
