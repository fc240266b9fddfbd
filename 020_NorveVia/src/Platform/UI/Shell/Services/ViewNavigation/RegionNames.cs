/*
 * Holds the string names of UI regions as constants, plus AllRegions, which lists every one of
 * them for code that walks all regions.
 */
using System.Collections.Immutable;

namespace NorveVia.Platform.UI.Shell.Services.ViewNavigation
{
	public static class RegionNames
	{
		public const string MainWindowContainerRegion = nameof(MainWindowContainerRegion);
		/// <summary>
		/// Several values differ from their constant names; this one is "EventsPaneRegion". Code
		/// that matches region names must use these values, not the constant names.
		/// </summary>
		public const string ReportsEventsPaneRegion = "EventsPaneRegion";
		public const string MainWindowRegionName = "InnerMainWindowRegion";
		public const string SettingsRegion = "SettingsPanel";
		public const string ParentalControlSettingsRegion = "ParentalControlSettingsPanel";
		public const string DashboardRegion = "DashboardRegion";
		public const string DialogRegion = "InnerDialogRegion";
		public const string SupportWindowRegion = "SupportWindowRegion";
		public const string FeedbackWindowRegion = "FeedbackWindowRegion";
		public const string ScanTaskPanelRegion = "ScanTaskPanel";
		public const string ReportWindowRegion = "ReportWindowRegion";

		/// <summary>
		/// Lists all eleven constants, with ScanTaskPanelRegion placed before FeedbackWindowRegion
		/// unlike the declaration order. A new constant appears here only if it is also added to
		/// this list.
		/// </summary>
		public static readonly string[] AllRegions = new[]
		{
			MainWindowContainerRegion,
			ReportsEventsPaneRegion,
			MainWindowRegionName,
			SettingsRegion,
			ParentalControlSettingsRegion,
			DashboardRegion,
			DialogRegion,
			SupportWindowRegion,
			ScanTaskPanelRegion,
			FeedbackWindowRegion,
			ReportWindowRegion,
		};
	}
}
