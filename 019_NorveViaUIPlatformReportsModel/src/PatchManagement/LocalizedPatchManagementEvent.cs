/*
 * Turns patch management records into localized report columns. The record's Type picks which
 * property names the description lists, while EventType drives the header text through
 * GetEventName and the error text through GetErrorDescription. Both read resources from the
 * DetailedReportsPatchManagement file. Task-related names depend on FromTaskId, which accepts only
 * the scan and update tasks, so TaskCompleted and TaskFailed records for any other task throw
 * while the name is built.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Platform.Reports.Model.Common;
using LocalizedResources = NorveVia.UI.Core.Localization.Resources;

namespace NorveVia.UI.Platform.Reports.Model.PatchManagement
{
    [ColumnOrder("TimestampDate", "Name", "Application", "Version", "Vendor", "Size", "Url",
        "PackageName", "Importance", "Error", "TaskStartMode")]
    [LocalizationDefaultScope("Report_headers")]
    public sealed class LocalizedPatchManagementEvent : LocalizedEvent<PatchManagementEvent>
    {
        /// <summary>
        /// Header or description text chosen from EventType; see GetEventName.
        /// </summary>
        public string Name
        {
            get { return GetEventName(); }
        }

        public string Application
        {
            get { return SourceEvent.ProductName; }
        }

        /// <summary>
        /// Combines the current and target versions; see GetProductVersion.
        /// </summary>
        public string Version
        {
            get { return GetProductVersion(); }
        }

        public string Vendor
        {
            get { return SourceEvent.Vendor; }
        }

        public string Url
        {
            get { return SourceEvent.Url; }
        }

        public string PackageName
        {
            get { return SourceEvent.PackageName; }
        }

        /// <summary>
        /// A zero download size shows as empty, and any other value is cast to long before
        /// SizeConverter.
        /// </summary>
        public string Size
        {
            get { return SourceEvent.DownloadSize == 0 ? "" : SizeConverter((long)SourceEvent.DownloadSize); }
        }

        public string Error
        {
            get { return GetErrorDescription(); }
        }

        public string Importance
        {
            get { return GetImportanceDescription(); }
        }

        /// <summary>
        /// Localized with the DiscoveryTaskMode type and the TaskStartMode_ prefix, and listed only
        /// for task summaries.
        /// </summary>
        public string TaskStartMode
        {
            get
            {
                return LocalizeEnum<DiscoveryTaskMode>(ReportLocFiles.DetailedReportsPatchManagementFile,
                    "PatchManagement_Details_TaskStartMode_",
                    SourceEvent.StartMode);
            }
        }

        /// <summary>
        /// Both update counters are [Ignored] and absent from ColumnOrder, yet they are named in
        /// the TaskSummary description. A zero count shows as empty.
        /// </summary>
        [Ignored]
        public string CriticalUpdates
        {
            get { return SourceEvent.CriticalUpdates == 0 ? "" : SourceEvent.CriticalUpdates.ToString(); }
        }

        [Ignored]
        public string OptionalUpdates
        {
            get { return SourceEvent.OptionalUpdates == 0 ? "" : SourceEvent.OptionalUpdates.ToString(); }
        }

        /// <summary>
        /// Returns the ordered names for each Type. Download adds Importance, Installation swaps
        /// Url for PackageName, and TaskSummary lists the counters and start mode. Any other type
        /// falls back to Name, Application, Version and Vendor.
        /// </summary>
        protected override IEnumerable<string> GetDescriptionInternal()
        {
            switch (SourceEvent.Type)
            {
                case PatchManagementReportEventType.Finding:
                    return new[]
                    {
                        "Name",
                        "Application",
                        "Version",
                        "Vendor",
                        "Url",
                        "Error"
                    };

                case PatchManagementReportEventType.Download:
                    return new[]
                    {
                        "Name",
                        "Application",
                        "Importance",
                        "Version",
                        "Vendor",
                        "Url",
                        "Error"
                    };

                case PatchManagementReportEventType.Installation:
                    return new[]
                    {
                        "Name",
                        "Application",
                        "Version",
                        "Vendor",
                        "PackageName",
                        "Error"
                    };

                case PatchManagementReportEventType.TaskSummary:
                    return new[]
                    {
                        "Name",
                        "CriticalUpdates",
                        "OptionalUpdates",
                        "TaskStartMode"
                    };
                
                default:
                    return new[]
                    {
                        "Name",
                        "Application",
                        "Version",
                        "Vendor"
                    };
            }
        }

        private string GetEventName()
        {
            var resourceName = "";
            switch (SourceEvent.EventType)
            {
                // These six types build the key from the enum name; for example, DownloadFailed
                // gives PatchManagementDownloadFailed_Header.
                case PatchManagementEventType.Crashed:
                case PatchManagementEventType.DownloadNotCountedInTotal:
                case PatchManagementEventType.DownloadStarted:
                case PatchManagementEventType.DownloadFailed:
                case PatchManagementEventType.InstallationStarted:
                case PatchManagementEventType.InstallationFailed:
                    resourceName = $"PatchManagement{SourceEvent.EventType}_Header";
                    break;
                
                // Ignored records return at once, with ProductName filled into the ProgramName
                // parameter.
                case PatchManagementEventType.Ignored:
                    return LocalizedResources.LocalizedResourcesProvider.GetResourceStringWithParam(
                        "PatchManagementIgnored_Header", "DetailedReportsPatchManagement",
                        "ProgramName", SourceEvent.ProductName);
                
                // The task part comes from FromTaskId, so a scan task gives
                // PatchManagementScan_Description_TaskCompleted; any other task throws.
                case PatchManagementEventType.TaskCompleted:
                    resourceName = $"PatchManagement{FromTaskId(SourceEvent.TaskId)}_Description_{SourceEvent.EventType}";
                    break;
                
                // Scan summaries depend on the counts. Zero critical and zero optional updates
                // give the NoUpdatesFound key, while 2 and 3 return the UpdatesFound text with
                // CriticalUpdates 2 and OptionalUpdates 3. Summaries of any other task use the
                // update-completed key.
                case PatchManagementEventType.TaskSummary:
                    if (SourceEvent.TaskId == TaskId.VulnerabilityAndPatchesScan)
                    {
                        if (SourceEvent.CriticalUpdates + SourceEvent.OptionalUpdates == 0)
                        {
                            resourceName = "PatchManagementScan_Description_TaskCompleted_NoUpdatesFound";
                            break;
                        }

                        var paramsbuilder = new[]
                        {
                            "CriticalUpdates", SourceEvent.CriticalUpdates.ToString(), "OptionalUpdates",
                            SourceEvent.OptionalUpdates.ToString()
                        };
                        // The parameter array alternates names and values, the same way the other
                        // Localize calls in this class pass them.
                        return Localize("DetailedReportsPatchManagement", $"PatchManagementScan_Description_TaskCompleted_UpdatesFound",
                            paramsbuilder);

                    }
                    resourceName = $"PatchManagementUpdate_Description_TaskCompleted";
                    break;
                
                case PatchManagementEventType.TaskFailed:
                    resourceName = $"PatchManagement{FromTaskId(SourceEvent.TaskId)}_Description_TaskFailed";
                    break;
                
                // Any event type not handled above has no name.
                default:
                    return string.Empty;
            }

            // Every break above lands here, and resourceName is read as a plain resource without
            // parameters.
            return LocalizedResources.LocalizedResourcesProvider.GetResourceString(resourceName, "DetailedReportsPatchManagement");
        }

        /// <summary>
        /// Only download and installation failures have error text. The integer ErrorType is cast
        /// to the matching enum and its name is appended to the key. A value with no enum member
        /// gives its digits as the name, so the key then ends in a number.
        /// </summary>
        private string GetErrorDescription()
        {
            if (SourceEvent.EventType == PatchManagementEventType.DownloadFailed)
            {
                var errorType = ((PatchManagementDownloadErrorType)SourceEvent.ErrorType).ToString();
                var code = "PatchManagement_Details_DownloadFailedReason_" + errorType;
                return LocalizedResources.LocalizedResourcesProvider.GetResourceString(code, "DetailedReportsPatchManagement");
            }

            if (SourceEvent.EventType == PatchManagementEventType.InstallationFailed)
            {
                var errorType = ((PatchManagementInstallationErrorType)SourceEvent.ErrorType).ToString();
                var code = "PatchManagement_Details_InstallationFailedReason_" + errorType;
                return LocalizedResources.LocalizedResourcesProvider.GetResourceString(code, "DetailedReportsPatchManagement");
            }

            return string.Empty;
        }

        /// <summary>
        /// Maps the task id to the Scan or Update key part; any other id throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private string FromTaskId(TaskId taskId)
        {
            if (taskId == TaskId.VulnerabilityAndPatchesScan)
            {
                return "Scan";
            }
            
            if (taskId == TaskId.VulnerabilityAndPatchesUpdate)
            {
                return "Update";
            }
            
            throw new ArgumentOutOfRangeException($"Unexpected TaskId {taskId} for PatchManagement event");
        }
        

        /// <summary>
        /// Critical true gives the critical text, false gives the optional text, and any other
        /// value, such as null, gives an empty string.
        /// </summary>
        private string GetImportanceDescription()
        {
            if (SourceEvent.Critical == true)
            {
                return LocalizedResources.LocalizedResourcesProvider.GetResourceString("PatchManagement_Details_UpdateImportance_Critical", "DetailedReportsPatchManagement");
            }

            if (SourceEvent.Critical == false)
            {
                return LocalizedResources.LocalizedResourcesProvider.GetResourceString("PatchManagement_Details_UpdateImportance_Optional", "DetailedReportsPatchManagement");
            }

            return string.Empty;
        }

        /// <summary>
        /// With a target version, the old-to-new template is used: product 1.0 and target 1.2 fill
        /// OldVersion 1.0 and NewVersion 1.2. The template is used even when the product version is
        /// empty. Without a target the product version is returned as is, and with neither version
        /// the result is an empty string.
        /// </summary>
        private string GetProductVersion()
        {
            var report = SourceEvent;

            if (report is null) return "";

            var targetVersion = report.TargetVersion;
            var productVersion = report.ProductVersion;

            bool targetVersionIsAdded = !string.IsNullOrEmpty(targetVersion);
            bool productVersionIsAdded = !string.IsNullOrEmpty(productVersion);

            if (!targetVersionIsAdded && !productVersionIsAdded) return "";

            if (targetVersionIsAdded)
                return Localize("DetailedReportsPatchManagement", "PatchManagement_Details_OldToNewVersion", 
                    "OldVersion", productVersion, "NewVersion", targetVersion);

            return productVersion;
        }
    }

}
