/*
 * Integrity monitor event kinds numbered implicitly from zero, with Profile as 0.
 */
namespace NorveVia.UI.Platform.Reports.Model.SystemIntegrityMonitor
{
  public enum SimEventType
  {
    Profile,
    FileChanged,
    FileChangeBlocked,
    RegistryChanged,
    RegistryChangeBlocked,
    DeviceChanged,
    AggregationStart,
    AggregationEnd,
    NotFoundObject,
    SnapshotCreated,
    SnapshotUpdated,
    UnresolvedUserName,
    AuditModeOperation,
    TrustedUserOperation,
    KscEventsLimitReached,
    AppearedInScopeChanged,
    /// <summary>
    /// This last member is 16, so the enum holds 17 members, 0 through 16.
    /// </summary>
    DisappearedFromScopeChanged,
  }
}
