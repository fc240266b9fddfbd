/*
 * Turns a raw drive health record into localized report columns. Each public property reads
 * SourceEvent, mostly through a private helper. The description helper reuses the volume list, so
 * the summary sentence names the same volumes shown in the HddVolumes column. Health and
 * temperature texts are produced only when the record flags that state as available. A null
 * SourceEvent gives empty strings in the private helpers and in HddCapacity.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.HDHM
{
    [ColumnOrder("TimestampDate", "Name", "Result", "HddDiskName", "HddDiskHealth",
        "HddDiskTemperature", "HddVolumes", "HddCapacity")]
    [LocalizationDefaultScope("Report_headers")]
    public sealed class LocalizedDriveHealthEvent : LocalizedKisEvent<DriveHealth_raw_View>
    {
        /// <summary>
        /// A summary sentence chosen by health state and by whether any volumes exist; see
        /// LocalizeDescription.
        /// </summary>
        public string Result
        {
            get { return LocalizeDescription(); }
        }

        public string HddDiskName
        {
            get { return SourceEvent.DeviceModel; }
        }

        public string HddDiskTemperature
        {
            get { return LocalizeHddDiskTemperature(); }
        }

        public string HddDiskHealth
        {
            get { return LocalizeHddDiskHealth(); }
        }

        public string HddCapacity
        {
            get { return SourceEvent is null ? "" : SizeConverter(SourceEvent.Capacity); }
        }

        public string HddVolumes
        {
            get { return LocalizeVolumes(); }
        }
        
        /// <summary>
        /// Marked [Ignored] and absent from ColumnOrder, yet named in the description list below.
        /// </summary>
        [Ignored]
        public string Component
        {
            get { return LocalizeTaskId(SourceEvent.TaskId); }
        }

        /// <summary>
        /// Ordered names matching the properties, with Name supplied by the base type. Component
        /// appears here although it has no column.
        /// </summary>
        protected override IEnumerable<string> GetDescriptionInternal()
        {
            return new[]
            {
                "Name",
                "Component",
                "Result",
                "HddDiskName",
                "HddDiskHealth",
                "HddDiskTemperature",
                "HddVolumes",
                "HddCapacity"
            };
        }

        /// <summary>
        /// Produces text only when TemperatureisStateAvailable is set. A null state gives an empty
        /// state part and a null value gives an empty temperature part, so the template still gets
        /// both Temperature and State parameters. The state's value is appended to the HealthState_
        /// key prefix, the same prefix the health column uses.
        /// </summary>
        private string LocalizeHddDiskTemperature()
        {
            if (SourceEvent is not null && SourceEvent.TemperatureisStateAvailable)
            {
                var healthState = SourceEvent.Temperaturestate;
                var localizedHealthState = healthState == null
                    ? ""
                    : Localize("DetailedReportsHardDriveHealthMonitor",
                        $"HardDriveHealthMonitor_Details_HealthState_{healthState.Value}");

                return Localize("DetailedReportsHardDriveHealthMonitor", "HardDriveHealthMonitor_Details_DiskTemperatureValue",
                    "Temperature", SourceEvent.Temperaturevalue?.ToString() ?? "",
                    "State", localizedHealthState);
            }
            return "";
        }

        /// <summary>
        /// Same pattern as the temperature text, but fed from the health fields to fill the Health
        /// and State parameters.
        /// </summary>
        private string LocalizeHddDiskHealth()
        {
            if (SourceEvent is not null && SourceEvent.HealthisStateAvailable)
            {
                var healthState = SourceEvent.Healthstate;
                var localizedHealthState = healthState == null
                    ? ""
                    : Localize("DetailedReportsHardDriveHealthMonitor",
                        $"HardDriveHealthMonitor_Details_HealthState_{healthState.Value}");

                return Localize("DetailedReportsHardDriveHealthMonitor", "HardDriveHealthMonitor_Details_DiskHealthValue",
                    "Health", SourceEvent.Healthvalue?.ToString() ?? "",
                    "State", localizedHealthState);
            }
            return "";
        }

        private string LocalizeDescription()
        {
            if (SourceEvent is not null)
            {
                // The description depends only on the health state; temperature availability
                // does not affect it.
                if(!SourceEvent.HealthisStateAvailable || SourceEvent.Healthstate == null)
                    return "";

                // A null health state has already given an empty description above.
                var healthState = SourceEvent.Healthstate;
                // Volumes come from the same helper as the HddVolumes column. An empty result
                // selects the WithoutVolumes key, which takes only DiskName.
                var diskName = SourceEvent.DeviceModel;
                var volumes = LocalizeVolumes();
                return string.IsNullOrEmpty(volumes)
                    ? Localize("DetailedReportsHardDriveHealthMonitor", $"DriveHealthScan_Description_WithoutVolumes_{healthState.Value}", "DiskName", diskName)
                    : Localize("DetailedReportsHardDriveHealthMonitor", $"DriveHealthScan_Description_{healthState.Value}",
                        "DiskName", diskName, "Volumes", volumes);
            }
            return "";
        }

        private string LocalizeVolumes()
        {
            if (SourceEvent is not null)
            {
                // Each volume becomes its name, plus its label in parentheses when the label is
                // non-empty, and the results are joined with a comma and a space. For example,
                // names Data and System with labels E: and empty give "Data (E:), System". An
                // empty list gives an empty string.
                return string.Join(", ",
                    SourceEvent.VolumesValue.Select(v =>
                    {
                        var s = "";
                        if (!string.IsNullOrEmpty(v.Volume))
                        {
                            s = $" ({v.Volume})";
                        }
                        return v.VolumeName + s;
                    }));
            }
            else
            {
                return "";
            }
        }
    }
}
