/*
 * System audit report kinds numbered implicitly from zero, with Default as 0.
 */
namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kis
{
  public enum SystemAuditReportTypeKis
  {
    Default,
    GamingMode,
    BrinenoConnectionFailed,
    BrinenoLogin,
    BrinenoLoginFromOtherProduct,
    ProductState,
    SwitchedKSNSegment,
    TaskCantBeExecuted,
    TracesWarning,
    UpdateFailed,
    AdaptiveScenario,
    AdaptiveScenarioRedirection,
    ScenarioProhibitedLocation,
    SelfDefence,
    LicenseParameters,
    ProtectionComponentChanged,
    ProtectionPaused,
    /// <summary>
    /// DeviceGuardModeIsEnabled is 17, the last member; appending after it keeps all earlier
    /// numbers.
    /// </summary>
    DeviceGuardModeIsEnabled,
  }
}
