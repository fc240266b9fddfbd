/*
 * Two leak states; NoLeaks is 0, the default value.
 */
namespace NorveVia.Kis.UI.CompromisedAccounts
{
	public enum LeaksStatus
	{
		NoLeaks,
		WithLeaks
	}
}
