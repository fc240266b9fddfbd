/*
 * Records one-off compromised-accounts button clicks under the same statistics feature as the
 * free-mode sink. Each method sends a single event through AddSingleEvent and never calls Start or
 * Finish, so no sequence state is involved. Each event key is the text of its constant's own name.
 */
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.StatisticsSink;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Platform.Services.Statistics.FeatureUsageStatistics;

namespace NorveVia.Kis.UI.Services.FeatureUsageStatistics.CompromisedAccounts
{
	/// <summary>
	/// These events are reported under StatisticProneFeature.CompromisedAccounts.
	/// </summary>
	public sealed class CompromisedAccountsStatisticsSink: StatisticsSinkBase
	{
		/// <summary>
		/// nameof makes each key identical to its constant name, so renaming a constant also
		/// renames the reported event.
		/// </summary>
		public const string CompromisedAccounts_CheckButtonClick = nameof(CompromisedAccounts_CheckButtonClick);
		public const string CompromisedAccounts_SetRegularCheckClick_ListItem = nameof(CompromisedAccounts_SetRegularCheckClick_ListItem);
		public const string CompromisedAccounts_SetRegularCheckClick_ResultView = nameof(CompromisedAccounts_SetRegularCheckClick_ResultView);

		public CompromisedAccountsStatisticsSink(FeatureUsageStatisticsController statisticsController): base(StatisticProneFeature.CompromisedAccounts, statisticsController)
		{}

		public void CheckButtonClicked() => AddSingleEvent(CompromisedAccounts_CheckButtonClick);

		public void SetRegularCheckListItemClicked() => AddSingleEvent(CompromisedAccounts_SetRegularCheckClick_ListItem);

		public void SetRegularCheckResultViewClicked() => AddSingleEvent(CompromisedAccounts_SetRegularCheckClick_ResultView);
	}
}
