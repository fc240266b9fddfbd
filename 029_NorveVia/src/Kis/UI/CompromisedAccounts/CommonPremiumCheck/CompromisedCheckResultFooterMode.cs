/*
 * Five footer modes; RegularCheck is 0, so it is the default.
 */
namespace NorveVia.Kis.UI.CompromisedAccounts.CommonPremiumCheck
{
	public enum CompromisedCheckResultFooterMode
	{
		RegularCheck,
		RegularCheckJustEnabled,
		RegularCheckDisabled,
		RecentAuth,
		LimitExceeded
	}
}
