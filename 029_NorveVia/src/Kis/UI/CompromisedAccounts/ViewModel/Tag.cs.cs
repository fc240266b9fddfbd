/*
 * Three tags used by compromised-accounts view models: Bank, Personal and ActivityHistory.
 */
namespace NorveVia.Kis.UI.CompromisedAccounts.ViewModel
{
	public enum Tag
	{
		Bank,
		Personal,
		ActivityHistory
	}
}
