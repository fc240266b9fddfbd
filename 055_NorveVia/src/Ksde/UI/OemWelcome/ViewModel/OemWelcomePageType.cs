/*
 * Pages of the OEM welcome wizard, passed to ShowPage to select one.
 */
namespace NorveVia.Ksde.UI.OemWelcome.ViewModel
{
	public enum OemWelcomePageType
	{
		GreetingsPage,
		EulaPage,
		KsnPage,
		GdprAgreementPage
	}
}
