/*
 * Records compromised-accounts events for the free mode under the CompromisedAccounts statistics
 * feature. The first three methods call Start and then AddEvent, so each can open a sequence.
 * NavigatedFromFeature and PromoDetectBalloonClosed call AddEvent and then Finish, so each closes
 * one. Each event key is the same as the name of its constant.
 */
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.StatisticsSink;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Platform.Services.Statistics.FeatureUsageStatistics;

namespace NorveVia.Kis.UI.Services.FeatureUsageStatistics.CompromisedAccounts
{
	/// <summary>
	/// Statistics specific to CompromisedAccountsFreeMode.
	/// Should not be mixed with CompromisedAccountsStatisticsSink
	/// </summary>
	public sealed class CompromisedAccountsFreeModeStatisticsSink: StatisticsSinkBase
	{
		public const string CompromisedAccounts_FeaturePaneClicked = nameof(CompromisedAccounts_FeaturePaneClicked);
		public const string CompromisedAccounts_AccountCheckDisabledNotificationClicked = nameof(CompromisedAccounts_AccountCheckDisabledNotificationClicked);
		public const string CompromisedAccounts_PromoDetectBalloonShown = nameof(CompromisedAccounts_PromoDetectBalloonShown);
		public const string CompromisedAccounts_NavigatedFromFeature = nameof(CompromisedAccounts_NavigatedFromFeature);
		public const string CompromisedAccounts_PromoDetectBalloonClosed = nameof(CompromisedAccounts_PromoDetectBalloonClosed);

		public CompromisedAccountsFreeModeStatisticsSink(FeatureUsageStatisticsController statisticsController): base(StatisticProneFeature.CompromisedAccounts, statisticsController)
		{}

		/// <summary>
		/// Start comes before AddEvent so that the event is added after Start has been called. The
		/// next two methods use the same order.
		/// </summary>
		public void FeaturePaneClicked()
		{
			Start();
			AddEvent(CompromisedAccounts_FeaturePaneClicked);
		}

		public void AccountCheckDisabledNotificationClicked()
		{
			Start();
			AddEvent(CompromisedAccounts_AccountCheckDisabledNotificationClicked);
		}

		public void PromoDetectBalloonShown()
		{
			Start();
			AddEvent(CompromisedAccounts_PromoDetectBalloonShown);
		}

		/// <summary>
		/// AddEvent comes before Finish so that the closing event is added before the sequence
		/// ends. PromoDetectBalloonClosed follows the same order.
		/// </summary>
		public void NavigatedFromFeature()
		{
			AddEvent(CompromisedAccounts_NavigatedFromFeature);
			Finish();
		}

		public void PromoDetectBalloonClosed()
		{
			AddEvent(CompromisedAccounts_PromoDetectBalloonClosed);
			Finish();
		}
	}
}
