/*
 * Four list load states; Loading is 0, the default value.
 */
namespace NorveVia.Kis.UI.CompromisedAccounts.Common
{
	public enum ListState
	{
		Loading,
		Filled,
		Cancelled,
		Error
	}
}
