namespace NorveVia.Kis.UI.HypervisorSupport.Services;

/// <summary>
/// Hypervisor compatibility state; Functional is the default value zero, so an uninitialized field
/// reads as working.
/// </summary>
public enum HypervisorSupportType
{
    /// <summary>
    /// The state of hard device and user configuration is compatible with "Windows Hypervisor State" status
    /// </summary>
    Functional,

    /// <summary>
    /// The configuration of hypervisor in OS is out of capabilities to be compatible with "Windows Hypervisor State" status.
    /// User possibly may set compatible configuration manually.
    /// </summary>
    Incompatible,

    /// <summary>
    /// The configuration of hypervisor is blocked. OS still may be in compatible configuration.
    /// </summary>
    Locked,

    /// <summary>
    /// Product functional is reduced due to safeguard.
    /// </summary>
    Failsafe,

    /// <summary>
    /// The configuration of hypervisor in OS is compatible with hypervisor on hard device, but after OS restart "Windows Hypervisor State" will become correct
    /// </summary>
    NeedReboot,

    /// <summary>
    /// This remediation rule is disabled by user
    /// </summary>
    Disabled
}
