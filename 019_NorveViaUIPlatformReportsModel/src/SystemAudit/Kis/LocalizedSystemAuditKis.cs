/*
 * Turns a system audit report event into localized display strings for a report grid. Each public
 * property reads a field of SourceEvent and converts it through the inherited Localize,
 * LocalizeEnum and LocalizeYesNo helpers, and most optional fields yield null when the source
 * value is missing. ColumnOrder fixes the grid column sequence. GetDescriptionInternal picks, for
 * each event type, which property names make up the description, and it may name the
 * Ignored-marked properties even though ColumnOrder does not list them.
 */
using System;
using System.Collections.Generic;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.Platform.NativeInterop.Notifications;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.UiKit.Converters.TimeConverters;
using NorveVia.UI.Platform.Reports.Model.SystemAudit;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kis;

/// <summary>
/// These strings must match property names exactly, as must the lists in GetDescriptionInternal, so
/// renaming a property means updating both places.
/// </summary>
[ColumnOrder(new string[] { "TimestampDate", "Name", "Component", "Reason", "LoginDateTime", "BrowserType", "DeviceType", "OsType", "UserAgent", "CityName", "CountryName", "Login", "TaskFailedToStart", "Domain", "Region", "CurrentRegion", "PreviousRegion", "ApplicationName", "ApplicationPath", "ApplicationPid", "UserName" })]
[LocalizationDefaultScope("Report_headers")]
public sealed class LocalizedSystemAuditKis : LocalizedEvent<SystemAuditReportKis>
{
  public string Name => LocalizeName();

  // The as-cast with the null-forgiving operator throws NullReferenceException if SourceEvent is
  // not a BaseEvent; the other as-casts below behave the same way.
  public string Component => LocalizeTaskId((SourceEvent as BaseEvent)!.TaskId);

  public string Reason => LocalizeReason();

  public string? LoginDateTime => !SourceEvent.LoginDatetime.HasValue ? null : (LocalizedDate(SourceEvent.LoginDatetime.Value));

  // The prefix is passed to LocalizeEnum together with the enum value to pick the entry in the
  // detailed report file; the DeviceType and OsType lines follow the same pattern.
  public string? BrowserType => !SourceEvent.BrowserType.HasValue ? null : (LocalizeEnum(ReportLocFiles.DetailedReportFile, "BrinenoBrowserType_", SourceEvent.BrowserType, []));

  public string? DeviceType => !SourceEvent.DeviceType.HasValue ? null : (LocalizeEnum(ReportLocFiles.DetailedReportFile, "BrinenoLoginDeviceType_", SourceEvent.DeviceType, []));

  public string OsType => !SourceEvent.OSType.HasValue ? null : (LocalizeEnum(ReportLocFiles.DetailedReportFile, "BrinenoLoginOSType_", SourceEvent.OSType, []));

  public string UserAgent => (SourceEvent as SystemAuditReportKis)!.UserAgent;

  public string CityName => (SourceEvent as SystemAuditReportKis)!.CityName;

  public string CountryName => (SourceEvent as SystemAuditReportKis)!.CountryName;

  public string Login => (SourceEvent as SystemAuditReportKis)!.Login;

  // Unlike the other enum properties, this one looks up the task id file and passes no key prefix.
  public string TaskFailedToStart => !SourceEvent.TaskFailedToStart.HasValue ? null : (LocalizeEnum(ReportLocFiles.TaskIdLocalizationFile, SourceEvent.TaskFailedToStart, []));

  public string Domain => SourceEvent.Domain;

  public string Region => LocalizeRegion(SourceEvent.Region);

  public string CurrentRegion => LocalizeRegion(SourceEvent.CurrentRegion);

  public string PreviousRegion => LocalizeRegion(SourceEvent.PreviousRegion);

  public string ApplicationName => (SourceEvent as ApplicationBaseEvent)!.ApplicationName;

  public string ApplicationPath => (SourceEvent as ApplicationBaseEvent)!.ApplicationDirectory;

  public string ApplicationPid => (SourceEvent as ApplicationBaseEvent)!.ApplicationPid.ToString();

  public string UserName => (SourceEvent as SystemAuditBaseReport)!.UserName;

  [IgnoredAttribute]
  public string IsProhibitedByUserDefinedSettings => LocalizeYesNo(!SourceEvent.IsProhibitedByCategorySettings);

  [IgnoredAttribute]
  public string Object => SourceEvent.Object;

  [IgnoredAttribute]
  public string? ProtectionComponent => SourceEvent.ProtectionComponentId.HasValue ? LocalizeEnum(ReportLocFiles.DetailedReportFile, "ProtectionComponent_", SourceEvent.ProtectionComponentId, []) : null;

  protected override IEnumerable<string> GetDescriptionInternal()
  {
    SystemAuditReportTypeKis type = SourceEvent.Type;

    // For example, a VpnSiteBlocked event yields CurrentRegion, PreviousRegion and Domain in that
    // order. Any type not listed falls back to the base description.
    return (type switch
    {
      SystemAuditReportTypeKis.TaskStarted => ["Name", "Component"],
      SystemAuditReportTypeKis.GeneralNotification => ["Name", "Component", "Reason"],
      SystemAuditReportTypeKis.UserSession => ["Name", "Component", "LoginDateTime", "BrowserType", "DeviceType", "OsType", "UserAgent", "CityName", "CountryName"],
      SystemAuditReportTypeKis.UserAccount => ["Name", "Component", "Login"],
      SystemAuditReportTypeKis.SelfDefence => ["Name", "Component"],
      SystemAuditReportTypeKis.ComponentStateChanged => ["Name", "Component"],
      SystemAuditReportTypeKis.TaskFailedToStart => ["Name", "Component", "TaskFailedToStart"],
      SystemAuditReportTypeKis.LicenseExpired => ["Name", "Component"],
      SystemAuditReportTypeKis.VpnConnectionFailed => ["Name", "Component", "Reason"],
      SystemAuditReportTypeKis.VpnRegionChanged => ["Domain", "CurrentRegion"],
      SystemAuditReportTypeKis.VpnSiteBlocked => ["CurrentRegion", "PreviousRegion", "Domain"],
      SystemAuditReportTypeKis.GeoRestriction => ["Region", "Domain", "IsProhibitedByUserDefinedSettings"],
      SystemAuditReportTypeKis.PathChangeAttempt => ["Name", "ApplicationName", "ApplicationPath", "ApplicationPid", "Object", "UserName", "Component"],
      SystemAuditReportTypeKis.ComponentWasRemoved => ["Name"],
      SystemAuditReportTypeKis.Unknown or SystemAuditReportTypeKis.LicenseParametersChanged or SystemAuditReportTypeKis.ProtectionWasPaused or SystemAuditReportTypeKis.UpdateFailed => ["Name", "Component"],
      _ => base.GetDescriptionInternal(),
    });
  }

  private string? LocalizeRegion(string? regionId)
  {
    // The region id is lower-cased before building the key, so "DE" and "de" both look up
    // "region_de" in the "Vpn" scope.
    return regionId == null ? null : Localize("Vpn", "region_" + regionId.ToLowerInvariant());
  }

  private string? LocalizeSelfDefenceKey(string? key)
  {
    return key == null ? null : Localize("report_headers", key);
  }

  private string LocalizeReason()
  {
    // FailReason takes precedence when both reasons are set. If neither is set, the result is an
    // empty string rather than null, so the Reason cell is blank.
    if (SourceEvent.FailReason.HasValue)
    {
      return LocalizeEnum(ReportLocFiles.DetailedReportFile, "BrinenoConnectionFailedReason_", SourceEvent.FailReason, []);
    }
    else if (SourceEvent.UpdateFailReason.HasValue)
    {
      return LocalizeEnum(ReportLocFiles.DetailedReportsUpdaterFile, "UpdateFailReason_", SourceEvent.UpdateFailReason, []);
    }
    else
    {
      return string.Empty;
    }
  }

  private string LocalizeName()
  {
    // Most types use the event-id entry. ComponentWasRemoved instead trims the "_Notification"
    // suffix from the event id name and fills ComponentName with the localized component. A
    // UserSession on the current device uses the event id with "_CurrentDeviceSession" appended.
    return SourceEvent.Type switch
    {
      SystemAuditReportTypeKis.LicenseParametersChanged => LocalizeEnum(ReportLocFiles.DetailedReportFile, "LicenseParametersChanged_",
        SourceEvent.LicenseChangedEvent, []),
      SystemAuditReportTypeKis.ProtectionWasPaused => CreateProtectionPausedMessage(),
      SystemAuditReportTypeKis.ComponentWasRemoved => Localize(ReportLocFiles.EventIdLocalizationFile,
        KisEventId.ToString().TrimEnd("_Notification"), "ComponentName", ProtectionComponent),
      SystemAuditReportTypeKis.UserSession => SourceEvent.IsCurrentDeviceSession
        ? Localize(ReportLocFiles.EventIdLocalizationFile, $"{KisEventId}_CurrentDeviceSession")
        : LocalizeEnum<KisNotifications>(ReportLocFiles.EventIdLocalizationFile, KisEventId, []),
      _ => LocalizeEnum<KisNotifications>(ReportLocFiles.EventIdLocalizationFile, KisEventId, []),
    };
  }

  private string CreateProtectionPausedMessage()
  {
    // The duration is formatted even when the chosen key may not display it, and it is always
    // passed as TimeInfo.
    string protectionPausedDuration = new TimeSpanConverter
    {
      Format = TimeSpanConverterFormat.Complex
    }.Convert(TimeSpan.FromSeconds(SourceEvent.PauseDurationInSeconds)).ProvideConstantStringValue();

    string suffix = string.Empty;

    // UntilManualResume wins over a zero duration. With UntilManualResume false and 0 seconds, the
    // key ends in "_UntilReboot". With 600 seconds, the plain key is used and TimeInfo holds the
    // formatted 10 minutes.
    if (SourceEvent.UntilManualResume)
    {
      suffix = "_UntilManualResume";
    }
    else if (SourceEvent.PauseDurationInSeconds == 0)
    {
      suffix = "_UntilReboot";
    }

    return Localize(ReportLocFiles.EventIdLocalizationFile, $"eNotify_SystemAudit_ProtectionWasPaused{suffix}", "TimeInfo", protectionPausedDuration);
  }
}
