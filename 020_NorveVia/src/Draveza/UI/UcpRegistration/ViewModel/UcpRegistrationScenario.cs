/*
 * Lists the Ucp registration scenarios, which UcpRegistrationScenarioExtensions sorts into
 * activation and non-activation cases.
 */
namespace NorveVia.Kis.UI.UcpRegistration.ViewModel
{
	public enum UcpRegistrationScenario
	{
		ConnectFromFeature,
		ConnectFromRecommendation,
		ManualConnect,
		Existing,
		SellScreenTrial,
		AnonymousTrial,
		AnonymousBeforeActivation,
		AnonymousOptional,
		AnonymousMandatory,
		Authorized,
		Free,
		Trial,
		Bound,
		AfterMigrationOptional,
		LicenseBecameAccountBased,
	}
}
