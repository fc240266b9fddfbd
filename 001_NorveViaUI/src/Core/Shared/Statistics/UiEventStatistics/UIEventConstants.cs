namespace NorveVia.UI.Core.Shared.Statistics.UiEventStatistics
{
    public static class UiEventConstants
    {
        /// <summary>
        /// Воронка продаж - константа для разработчиков агента статистики событий
        /// </summary>
        public const string Funnel = "funnel";
        /// <summary>
        /// Returned as the scenario part by GetBusinessIdentifierAndScenario when no scenario is
        /// known.
        /// </summary>
        public const string NoScenario = "";
        public const string ActivateLicenseScenario = "ActivateLicense";
    }
}
