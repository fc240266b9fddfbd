/*
 * Records end-of-license window events under the EoL statistics feature. Every method calls
 * AddEvent directly, and none of them calls Start or Finish in this class. Only
 * DisplayedFeatureChanged attaches a value, which is built from both feature names.
 */
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.StatisticsSink;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Platform.Services.Statistics.FeatureUsageStatistics;

namespace NorveVia.Kis.UI.Services.FeatureUsageStatistics.EndOfLicense
{
	public sealed class EoLStatisticsSink: StatisticsSinkBase
	{
		public const string WindowShownEvent = "EndOfLicense_WindowShown";
		public const string WindowClosedEvent = "EndOfLicense_WindowClosed";
		public const string DisplayedFeatureChangedEvent = "EndOfLicense_DisplayedFeatureChanged";
		public const string BuyButtonClickedEvent = "EndOfLicense_BuyButton_Clicked";
		public const string CustomEoLPageShownEvent = "CustomEolPageShown";

		public EoLStatisticsSink(FeatureUsageStatisticsController statisticsController): base(StatisticProneFeature.EoL, statisticsController)
		{}

		public void WindowShown() => AddEvent(WindowShownEvent);

		public void WindowClosed() => AddEvent(WindowClosedEvent);

		/// <summary>
		/// For "A" and "B" the value is "featureFrom: A featureTo: B". A null argument concatenates
		/// as an empty string and does not throw.
		/// </summary>
		public void DisplayedFeatureChanged(string featureFrom, string featureTo) => AddEvent(DisplayedFeatureChangedEvent,
			"featureFrom: " + featureFrom + " featureTo: " + featureTo);

		public void BuyButtonClicked() => AddEvent(BuyButtonClickedEvent);

		public void CustomWindowShown() => AddEvent(CustomEoLPageShownEvent);
	}
}
