/*
 * Translates between the raw on-access scan setting enums and the UI's ScanFileTypes and ScanMode
 * values, through extension methods on the settings object. Getters map unknown raw values to
 * AllFiles or Smart, and setters map unknown UI values to the matching defaults. SetScanMode can
 * take the original settings, so raw variants that the UI folds together are kept when the user
 * selects the same mode again.
 */
using NorveVia.Platform.NativeInterop.Prague;
using NorveVia.UI.Framework.Guards;
using OasSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv.Settings;
using ScanModeRaw = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv.ScanMode;
using ScanFilterRaw = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv.ScanFilter;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.FileAntivirus
{
    public static class OnAccessSettingsExtensions
    {
        public static ScanFileTypes GetScanFileTypes(this OasSettings settings)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));

            var scanFilter = settings.GetScanFilter();
            // Pairs SCAN_DEFINED_BY_EXT with FilesScannedByFormat and SCAN_USER_DEFINED with
            // FilesScannedByExtension; this must match SetScanFileTypes for values to round-trip.
            return scanFilter switch
            {
                ScanFilterRaw.NO_FILTER => ScanFileTypes.AllFiles,
                ScanFilterRaw.SCAN_DEFINED_BY_EXT => ScanFileTypes.FilesScannedByFormat,
                ScanFilterRaw.SCAN_USER_DEFINED => ScanFileTypes.FilesScannedByExtension,
                _ => ScanFileTypes.AllFiles
            };
        }

        /// <summary>
        /// Unknown values fall back to NO_FILTER, matching the getter's default.
        /// </summary>
        public static void SetScanFileTypes(this OasSettings settings, ScanFileTypes scanFileTypes)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));

            switch (scanFileTypes)
            {
                case ScanFileTypes.AllFiles:
                    settings.SetScanFilter(ScanFilterRaw.NO_FILTER);
                    break;
                case ScanFileTypes.FilesScannedByFormat:
                    settings.SetScanFilter(ScanFilterRaw.SCAN_DEFINED_BY_EXT);
                    break;
                case ScanFileTypes.FilesScannedByExtension:
                    settings.SetScanFilter(ScanFilterRaw.SCAN_USER_DEFINED);
                    break;
                default:
                    settings.SetScanFilter(ScanFilterRaw.NO_FILTER);;
                    break;
            }
        }

        public static ScanMode GetScanMode(this OasSettings settings)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));

            // SCAN_ALL and SCAN_ALL_MTLRM both show as All, and any value not listed, SMART_MODE
            // included, shows as Smart.
            return settings.ScanMode.Value switch
            {
                ScanModeRaw.SCAN_ALL_SMART => ScanMode.Smart,
                ScanModeRaw.SCAN_ALL => ScanMode.All,
                ScanModeRaw.SCAN_ALL_MTLRM => ScanMode.All,
                ScanModeRaw.SCAN_READ_ONLY => ScanMode.OnAccess,
                ScanModeRaw.SCAN_EXEC_ONLY => ScanMode.OnExecute,
                _ => ScanMode.Smart
            };
        }

        public static void SetScanMode(this OasSettings settings, ScanMode scanMode,
            OasSettings? originalSettings = null)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));

            // The original raw value decides the variant. If the original was SCAN_ALL_MTLRM,
            // choosing All keeps SCAN_ALL_MTLRM; without originalSettings, All writes SCAN_ALL.
            // Smart likewise keeps SMART_MODE only when the original held it and otherwise writes
            // SCAN_ALL_SMART.
            settings.ScanMode.Value = scanMode switch
            {
                ScanMode.Smart => originalSettings != null && originalSettings.ScanMode.Value == ScanModeRaw.SMART_MODE ? ScanModeRaw.SMART_MODE : ScanModeRaw.SCAN_ALL_SMART,
                ScanMode.All => originalSettings != null && originalSettings.ScanMode.Value == ScanModeRaw.SCAN_ALL_MTLRM ? ScanModeRaw.SCAN_ALL_MTLRM : ScanModeRaw.SCAN_ALL,
                ScanMode.OnAccess => ScanModeRaw.SCAN_READ_ONLY,
                ScanMode.OnExecute => ScanModeRaw.SCAN_EXEC_ONLY,
                _ => ScanModeRaw.SCAN_ALL_SMART
            };
        }

        public static ScanFilterRaw GetScanFilter(this OasSettings settings) => settings.ScanFilter.Value;
        public static void SetScanFilter(this OasSettings settings, ScanFilterRaw value) => settings.ScanFilter.Value = value;

        public static string GetHeuristicLevelString(this OasSettings settings)
        {
            // Reports the heuristic as enabled for any nonzero level; the text is for trace
            // output.
            return $"HeuristicEnabled = {(uint)settings.HeuristicLevel.Value != 0}, HeuristicLevel = {settings.HeuristicLevel.Value}";
        }
    }
}
