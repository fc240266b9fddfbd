/*
 * Builds the Kis system audit report as one flat list of SystemAuditReportKis rows. Each of
 * eighteen event tables is read as its own row type, and the From overload for that type converts
 * each row. The converted sequences are then chained together. Every conversion starts from
 * FromBase, which copies the shared event fields, then sets a Type tag and the fields specific to
 * that event kind; fields of other kinds keep their defaults.
 */
using System;
using System.Linq;
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB;
using LinqToDB.Data;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kis
{
    /// <summary>
    /// The dbLocation string goes unchanged to DbItemsProvider; this class only supplies the table
    /// list and the per-row conversions used by GetItems.
    /// </summary>
    public sealed class SystemAuditProviderKis : DbItemsProvider<SystemAuditReportKis>
    {
        public SystemAuditProviderKis(string dbLocation) : base(dbLocation)
        {
        }

        protected override IQueryable<SystemAuditReportKis> GetItems(DataConnection db)
        {
            // Passing the method group From lets the compiler pick the overload whose parameter
            // matches each row type. A new event table therefore needs both a line here and its
            // own From overload. If a new row type derives from SystemAuditBaseReport and has no
            // overload of its own, it would bind to the base-report conversion and be tagged
            // Default.
            var baseReport = Items<SystemAuditBaseReport>(db, From);
            var gamingMode = Items<SystemAuditGamingMode>(db, From);
            var brinenoLoginFailed = Items<SystemAuditBrinenoConnectionFailed>(db, From);
            var brinenoLogin = Items<SystemAuditBrinenoLogin>(db, From);
            var brinenoLoginFromOtherProduct = Items<SystemAuditBrinenoLoginFromOtherProduct>(db, From);
            var productState = Items<SystemAuditProductState>(db, From);
            var adaptiveScenarioReport = Items<SystemAuditAdaptiveScenarioReport>(db, From);
            var adaptiveScenarioRedirectionReport = Items<SystemAuditAdaptiveScenarioRedirectionReport>(db, From);
            var adaptiveScenarioProhibitedLocationReport = Items<SystemAuditAdaptiveScenarioProhibitedLocationReport>(db, From);
            var switchedKSNSegment = Items<SystemAuditSwitchedKSNSegment>(db, From);
            var taskCantBeExecuted = Items<SystemAuditTaskCantBeExecuted>(db, From);
            var tracesWarning = Items<SystemAuditTracesWarning>(db, From);
            var updateFailed = Items<SystemAuditUpdateFailed>(db, From);
            var selfDefenceReport = Items<SystemAuditSelfDefenceReport>(db, From);
            var licenseParametersChangedReport = Items<SystemAuditLicenseParametersChangedReport>(db, From);
            var protectionPausedReport = Items<SystemAuditProtectionPausedReport>(db, From);
            var protectionComponentChangedReport = Items<SystemAuditProtectionComponentChangedReport>(db, From);
            var deviceGuardModeIsEnabled = Items<SystemAuditDeviceGuardModeIsEnabled>(db, From);

            // AsEnumerable switches the chain to Enumerable.Concat, so the eighteen sequences are
            // joined lazily in memory, in the order listed, rather than combined into one database
            // query. AsQueryable at the end only wraps that in-memory sequence. Rows come out
            // grouped by event kind, with base reports after update failures, unless the caller
            // sorts them.
            return gamingMode.AsEnumerable()
                .Concat(brinenoLoginFailed)
                .Concat(brinenoLogin)
                .Concat(brinenoLoginFromOtherProduct)
                .Concat(productState)
                .Concat(adaptiveScenarioReport)
                .Concat(adaptiveScenarioRedirectionReport)
                .Concat(adaptiveScenarioProhibitedLocationReport)
                .Concat(switchedKSNSegment)
                .Concat(taskCantBeExecuted)
                .Concat(tracesWarning)
                .Concat(updateFailed)
                .Concat(baseReport)
                .Concat(selfDefenceReport)
                .Concat(licenseParametersChangedReport)
                .Concat(protectionPausedReport)
                .Concat(protectionComponentChangedReport)
                .Concat(deviceGuardModeIsEnabled)
                .AsQueryable();
        }

        /// <summary>
        /// Only the shared fields, EventId and the DeviceGuardModeIsEnabled tag are copied for
        /// these rows.
        /// </summary>
        private SystemAuditReportKis From(SystemAuditDeviceGuardModeIsEnabled row)
        {
            var res = FromBase(row);
            res.Type = SystemAuditReportTypeKis.DeviceGuardModeIsEnabled;
            res.EventId = row.EventId;
            return res;
        }

        private SystemAuditReportKis From(SystemAuditSelfDefenceReport row)
        {
            // The cast makes overload resolution pick the base-report conversion; without it this
            // method would call itself without end. That call fills the application and user
            // fields and sets Type to Default, so Type must be assigned after it.
            var res = From(row as SystemAuditBaseReport);
            res.CallingModulePath = row.CallingModulePath;
            res.CalledFunctionCode = row.CalledFunctionCode;
            res.Object = row.Object;
            res.EventId = row.EventId;
            res.Type = SystemAuditReportTypeKis.SelfDefence;
            return res;
        }

        private SystemAuditReportKis From(SystemAuditLicenseParametersChangedReport row)
        {
            // As in the self-defence conversion, the cast selects the base-report overload, and
            // the Default Type it sets is replaced below.
            var res = From(row as SystemAuditBaseReport);
            res.EventId = row.EventId;
            res.LicenseChangedEvent = row.EventType;
            res.Type = SystemAuditReportTypeKis.LicenseParameters;
            return res;
        }

        /// <summary>
        /// Used directly for base-report rows and, through the casts above, for self-defence and
        /// license rows. It is the only conversion that copies application name, directory, PID and
        /// user name.
        /// </summary>
        private SystemAuditReportKis From(SystemAuditBaseReport row)
        {
            var res = FromBase(row);
            res.Type = SystemAuditReportTypeKis.Default;
            res.EventId = row.EventId;
            res.ApplicationName = row.ApplicationName;
            res.ApplicationDirectory = row.ApplicationDirectory;
            res.ApplicationPid = row.ApplicationPid;
            res.UserName = row.UserName;
            return res;
        }

        private SystemAuditReportKis From(SystemAuditGamingMode row)
        {
            var res = FromBase(row);
            res.Type = SystemAuditReportTypeKis.GamingMode;
            res.EventId = row.EventId;
            return res;
        }

        private SystemAuditReportKis From(SystemAuditBrinenoConnectionFailed row)
        {
            var res = FromBase(row);
            res.Type = SystemAuditReportTypeKis.BrinenoConnectionFailed;
            res.FailReason = row.FailReason;
            res.EventId = row.EventId;
            return res;
        }

        /// <summary>
        /// Copies every login column one to one. The report's value-type login fields are nullable,
        /// so they are set on BrinenoLogin rows and stay null on rows of every other kind.
        /// </summary>
        private SystemAuditReportKis From(SystemAuditBrinenoLogin row)
        {
            var res = FromBase(row);
            res.Type = SystemAuditReportTypeKis.BrinenoLogin;
            res.EventId = row.EventId;
            res.LoginDatetime = row.LoginDatetime;
            res.BrowserType = row.BrowserType;
            res.DeviceType = row.DeviceType;
            res.OSType = row.OSType;
            res.UserAgent = row.UserAgent;
            res.CityName = row.CityName;
            res.CountryName = row.CountryName;
            res.IsCurrentDeviceSession = row.IsCurrentDeviceSession;
            return res;
        }

        private SystemAuditReportKis From(SystemAuditBrinenoLoginFromOtherProduct row)
        {
            var res = FromBase(row);
            res.Type = SystemAuditReportTypeKis.BrinenoLoginFromOtherProduct;
            res.EventId = row.EventId;
            res.Login = row.Login;
            return res;
        }

        private SystemAuditReportKis From(SystemAuditProductState row)
        {
            var res = FromBase(row);
            res.Type = SystemAuditReportTypeKis.ProductState;
            res.EventId = row.EventId;
            res.IsOldState = row.IsOldState;
            return res;
        }

        private SystemAuditReportKis From(SystemAuditAdaptiveScenarioReport row)
        {
            var res = FromBase(row);
            res.Type = SystemAuditReportTypeKis.AdaptiveScenario;
            res.EventId = row.EventId;
            // Three adaptive scenario kinds share Domain: here it takes the row's Data, the
            // redirection conversion uses RedirectionSite, and the prohibited-location conversion
            // uses Domain.
            res.Domain = row.Data;
            res.CurrentRegion = row.CurrentRegion;
            return res;
        }

        private SystemAuditReportKis From(SystemAuditAdaptiveScenarioRedirectionReport row)
        {
            var res = FromBase(row);
            res.Type = SystemAuditReportTypeKis.AdaptiveScenarioRedirection;
            res.EventId = row.EventId;
            res.Domain = row.RedirectionSite;
            res.CurrentRegion = row.CurrentRegion;
            res.PreviousRegion = row.PreviousRegion;
            return res;
        }

        private SystemAuditReportKis From(SystemAuditAdaptiveScenarioProhibitedLocationReport row)
        {
            var res = FromBase(row);
            res.Type = SystemAuditReportTypeKis.ScenarioProhibitedLocation;
            res.EventId = row.EventId;
            res.Region = row.Region;
            res.Domain = row.Domain;
            // The row's IsCategorySettings is stored under the report's longer name
            // IsProhibitedByCategorySettings.
            res.IsProhibitedByCategorySettings = row.IsCategorySettings;
            return res;
        }

        private SystemAuditReportKis From(SystemAuditSwitchedKSNSegment row)
        {
            var res = FromBase(row);
            res.Type = SystemAuditReportTypeKis.SwitchedKSNSegment;
            res.EventId = row.EventId;
            return res;
        }

        private SystemAuditReportKis From(SystemAuditTaskCantBeExecuted row)
        {
            var res = FromBase(row);
            res.Type = SystemAuditReportTypeKis.TaskCantBeExecuted;
            res.EventId = row.EventId;
            res.TaskFailedToStart = row.TaskFailedToStart;
            res.Error = row.Error;
            return res;
        }

        private SystemAuditReportKis From(SystemAuditTracesWarning row)
        {
            var res = FromBase(row);
            res.Type = SystemAuditReportTypeKis.TracesWarning;
            res.EventId = row.EventId;
            return res;
        }

        private SystemAuditReportKis From(SystemAuditUpdateFailed row)
        {
            var res = FromBase(row);
            res.Type = SystemAuditReportTypeKis.UpdateFailed;
            res.EventId = row.EventId;
            // The row's Reason goes to UpdateFailReason, kept apart from FailReason, which only
            // connection-failure rows fill.
            res.UpdateFailReason = row.Reason;
            return res;
        }

        private SystemAuditReportKis From(SystemAuditProtectionPausedReport row)
        {
            var res = FromBase(row);
            res.Type = SystemAuditReportTypeKis.ProtectionPaused;
            res.EventId = row.EventId;
            res.UntilManualResume = row.UntilManualResume;
            res.PauseDurationInSeconds = row.PauseDurationInSeconds;
            return res;
        }

        private SystemAuditReportKis From(SystemAuditProtectionComponentChangedReport row)
        {
            var res = FromBase(row);
            res.Type = SystemAuditReportTypeKis.ProtectionComponentChanged;
            res.EventId = row.EventId;
            res.ProtectionComponentId = row.ProtectionComponentId;
            return res;
        }

        /// <summary>
        /// Every conversion starts here. Only TimeStamp, TaskGroup, TaskId and Severity come from
        /// BaseEvent, and all other report fields keep their default values until the calling
        /// overload sets them.
        /// </summary>
        private SystemAuditReportKis FromBase(BaseEvent row)
        {
            return new SystemAuditReportKis
            {
                TimeStamp = row.TimeStamp,
                TaskGroup = row.TaskGroup,
                TaskId = row.TaskId,
                Severity = row.Severity,
            };
        }
    }
}
