/*
 * Shared string constants for UI events; as const they are copied into calling assemblies, so
 * changes need those rebuilt.
 */
namespace NorveVia.UI.Core.Shared.Statistics.UiEventStatistics
{
    public static class UiEventConstants
    {
        public const string Funnel = "funnel";

        public const string NoScenario = "";
        
        // Scenarios for logic codes

        // license activation
        public const string ActivateLicenseScenario = "ActivateLicense";
    }
}
