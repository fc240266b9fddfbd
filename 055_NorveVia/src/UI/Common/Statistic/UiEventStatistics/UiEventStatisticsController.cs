/*
 * Translates technical event identifiers into business identifiers, scenarios and feature names,
 * and decides whether a business identifier is enabled, using the tables in
 * UiEventStatisticsSettings. Every lookup goes through the Settings property, which asks the
 * storage on each access, so a reload there is seen on the next call. Unknown identifiers never
 * throw; they yield an empty string, a null setting or the None feature name, and are traced at
 * debug level.
 */
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics
{
    public sealed class UiEventStatisticsController : IUiEventStatisticsController
    {
        public UiEventStatisticsController(
            IUiEventStatisticsSettingsStorage eventSettingsStorage)
        {
            Guard.ArgumentIsNotNull(eventSettingsStorage, nameof(eventSettingsStorage));

            _eventSettingsStorage = eventSettingsStorage;
        }

        public string GetBusinessIdentifier(string technicalIdentifier)
        {
            if (Settings.EventsMap.TryGetValue(technicalIdentifier, out UiEventStatisticsSettingsItem? setting))
            {
                Trace.TraceDebug($"map technicalIdentifier {technicalIdentifier} to businessIdentifier {setting}");
                return setting.BusinessIdentifier;
            }

            Trace.TraceDebug($"unknown technicalIdentifier {technicalIdentifier}");

            // The empty string marks an unknown identifier, and IsIdentifierEnabled treats it as
            // disabled.
            return string.Empty;
        }

        public (string businessIdentifier, string? scenario) GetBusinessIdentifierAndScenario(string technicalIdentifier)
        {
            var setting = GetSettingsByTechnicalIdetifier(technicalIdentifier);
            // An unknown identifier gives an empty business identifier and no scenario.
            if (setting is null)
                return ("", null);

            Trace.TraceDebug($"map technicalIdentifier {technicalIdentifier} to businessIdentifier '{setting.BusinessIdentifier}' (Scenario='{setting.Scenario ?? "<null>"}', Feature='{setting.FeatureName ?? "<null>"}')");
            return (setting.BusinessIdentifier, setting.Scenario);
        }

        public string GetFeatureNameByTechnicalIdentifier(UiEvent uiEvent)
        {
            const UiStatisticsFeature none = UiStatisticsFeature.None;
            // The general-format name of the None member is the fallback result for data without
            // an id, for unknown identifiers and for settings with no feature name.
            var noneString = none.ToString("g");

            // Only UiStatisticsDataWithId carries a technical identifier; any other payload,
            // including null Data, fails the pattern and maps to the fallback.
            if (uiEvent.Data is not NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.UiStatisticsDataWithId uiStatisticsDataWithId)
            {
                return noneString;
            }

            var setting = GetSettingsByTechnicalIdetifier(uiStatisticsDataWithId.TechnicalIdentifier);
            if (setting is null)
            {
                return noneString;
            }

            Trace.TraceDebug($"map technicalIdentifier {uiStatisticsDataWithId.TechnicalIdentifier} to featureName '{setting.FeatureName}'");

            if (string.IsNullOrEmpty(setting.FeatureName))
            {
                return noneString;
            }

            // The null-forgiving operator rests on the IsNullOrEmpty check above.
            return setting.FeatureName!;
        }

        public bool IsIdentifierEnabled(string businessIdentifier)
        {
            if (string.IsNullOrEmpty(businessIdentifier))
                return false;

            var settingsEventsFilter = Settings.EventsFilter;

            // An empty filter enables every non-empty identifier; otherwise only identifiers
            // listed with true pass. With filter {A: true, B: false}, A gives true, B gives false,
            // and an unlisted C gives false.
            if (settingsEventsFilter.Count == 0)
                return true;

            return settingsEventsFilter.TryGetValue(businessIdentifier, out var isEnable)
                ? isEnable
                : false;
        }

        private UiEventStatisticsSettingsItem? GetSettingsByTechnicalIdetifier(string technicalIdentifier)
        {
            if (!Settings.EventsMap.TryGetValue(technicalIdentifier, out UiEventStatisticsSettingsItem? setting))
            {
                Trace.TraceDebug($"unknown technicalIdentifier {technicalIdentifier}");
                return null;
            }

            return setting;
        }

        /// <summary>
        /// Fetched on each access rather than kept here, so every call uses the storage's current
        /// settings object.
        /// </summary>
        private UiEventStatisticsSettings Settings => _eventSettingsStorage.GetSettings();

        private readonly IUiEventStatisticsSettingsStorage _eventSettingsStorage;

        static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.UiEventStatistics);
    }
}
