/*
 * Builds a display snapshot of a drive temperature reading. The current value and the warning and
 * danger thresholds are each clamped to the 20–80 °C range. The current value is also mapped onto
 * a fixed display scale whose band edges sit at 33% and 66% of that range. As a result, the
 * drive's own warning and danger thresholds always land at the same positions on the scale.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Bl.DriveHealthMonitor;
using NorveVia.Platform.NativeInterop.Eka.SystemServices.DriveInformation.ProductFacade;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;

namespace NorveVia.Kis.UI.HardDriveHealthMonitor.ViewModel
{
    /// <summary>
    /// Represents HDD temperature, the values are in celsius
    /// </summary>
    public sealed class HardDiskTemperature
    {
        /// <summary>
        /// These are the bounds of the display range; every stored Celsius value is clamped into
        /// it.
        /// </summary>
        public const uint MinCelsiusTemperature = 20;
        public const uint MaxCelsiusTemperature = 80;

        public HardDiskTemperature(DriveTemperature temperature)
        {
            Guard.ArgumentIsNotNull(temperature, nameof(temperature));
            Celsius = HardDiskTemperatureBoundsChecker(temperature.Current);
            // The warning threshold is the smaller of Warning and Danger, so after clamping it
            // never exceeds the danger threshold. For example, Warning 70 with Danger 60 gives 60
            // for both.
            CelsiusWarningThreshold = HardDiskTemperatureBoundsChecker(temperature.Warning <= temperature.Danger ? temperature.Warning : temperature.Danger);
            CelsiusDangerThreshold = HardDiskTemperatureBoundsChecker(temperature.Danger);
            Status = temperature.Status;
            // Must run after the three clamped values are assigned, because normalization reads
            // them.
            CelsiusNormalized = NormalizeHardDiskTemperature();
            Trace.TraceInformation($"HardDriveTemperature Celsius:{Celsius} WarningThreshold:{CelsiusWarningThreshold} DangerThreshold:{CelsiusDangerThreshold} Status:{Status} CelsiusNormalized: {CelsiusNormalized}");
        }

        public SmartAttributeStatus Status { get; private set; }
        public uint Celsius { get; private set; }
        public uint CelsiusNormalized { get; private set; }
        public uint CelsiusWarningThreshold { get; private set; }
        public uint CelsiusDangerThreshold { get; private set; }

        private static readonly ComponentTracer Trace = ComponentTracer.Get("HardDriveMonitor");

        /// <summary>
        /// Clamps a value into [20, 80]: 15 becomes 20, 95 becomes 80, and 45 stays 45.
        /// </summary>
        private static uint HardDiskTemperatureBoundsChecker(uint celsius)
        {
            if (celsius < MinCelsiusTemperature)
            {
                celsius = MinCelsiusTemperature;
            }
            else if (celsius > MaxCelsiusTemperature)
            {
                celsius = MaxCelsiusTemperature;
            }

            return celsius;
        }

        private uint NormalizeHardDiskTemperature()
        {
            var celsius = Celsius;
            var minCelsius = (double)MinCelsiusTemperature;
            var maxCelsius = (double)MaxCelsiusTemperature;
            var warningCelsius = (double)CelsiusWarningThreshold;
            var dangerCelsius = (double)CelsiusDangerThreshold;
            // These are the fixed band edges on the output scale: 20 + 60 × 0.33 = 39.8 and 20 +
            // 60 × 0.66 = 59.6.
            var warningNormalizedCelsius = minCelsius + (maxCelsius - minCelsius) * 0.33;
            var dangerNormalizedCelsius = minCelsius + (maxCelsius - minCelsius) * 0.66;
            double normalizedCelsius;

            // Below the warning threshold, the value maps linearly from [20, warning) onto [20,
            // 39.8). For example, warning 50 and current 30 give 20 + 10/30 × 19.8 = 26.6.
            if (celsius < warningCelsius)
            {
                normalizedCelsius = warningCelsius == minCelsius
                    ? minCelsius
                    : minCelsius + ((celsius - minCelsius) / (warningCelsius - minCelsius) ) * (warningNormalizedCelsius - minCelsius);
            }
            else if (celsius < dangerCelsius)
            {
                // Between warning and danger, the value maps linearly onto [39.8, 59.6). For
                // example, warning 50, danger 60 and current 55 give 39.8 + 0.5 × 19.8 = 49.7.
                normalizedCelsius = dangerCelsius == warningCelsius
                    ? warningCelsius
                    : warningNormalizedCelsius + ((celsius - warningCelsius) / (dangerCelsius - warningCelsius)) * (dangerNormalizedCelsius - warningNormalizedCelsius);
            }
            else
            {
                // At or above danger, the value maps linearly onto [59.6, 80]. When danger is
                // clamped to 80, the current value can only be 80 here, and 80 is returned
                // directly instead of dividing by zero.
                normalizedCelsius = maxCelsius == dangerCelsius
                    ? maxCelsius
                    : dangerNormalizedCelsius + ((celsius - dangerCelsius) / (maxCelsius - dangerCelsius)) * (maxCelsius - dangerNormalizedCelsius);
            }

            // The result is rounded up to a whole degree, so 26.6 becomes 27 and 49.7 becomes 50.
            return (uint)Math.Ceiling(normalizedCelsius);
        }
    }
}
