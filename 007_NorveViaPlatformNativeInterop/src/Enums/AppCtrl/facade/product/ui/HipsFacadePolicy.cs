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
    // The policy locks the protection state and modes (the process tree turns read-only on any of
    // them); not pinned by the code: the next free bits.
    disallow_change_enable_protection = 2,
    disallow_change_set_privacy_mode = 4,
    disallow_change_privacy_mode = 8,
    disallow_change_set_run_mode = 16,
    disallow_change_run_mode = 32,
    // The policy locks the rules cleanup, trust and cloud-rule settings and the two group choices
    // (the application control settings page reads them); not pinned by the code: the next free bits.
    psKeepRules = 64,
    psUncategorizedGid = 128,
    psUnknownGid = 256,
    // The policy locks the protection's state, level and controls (the application list turns
    // read-only on any of them); not pinned by the code: the next free bits.
    HF_POLICY_MANDATORY_ENABLED = 512,
    HF_POLICY_MANDATORY_BLOCKLEVEL = 1024,
    HF_POLICY_MANDATORY_NETWORK_ENABLED = 2048,
    HF_POLICY_MANDATORY_RULES_ENABLED = 4096,
    HF_POLICY_MANDATORY_EXECUTION_CONTROL_ENABLED = 8192,
    HF_POLICY_MANDATORY_MODIFICATION_CONTROL_ENABLED = 16384,
}
