/*
 * Classifies registration scenarios as activation or not through one switch that names every
 * member, so a member missing from the switch makes the check throw rather than quietly pick a
 * side.
 */
namespace NorveVia.Kis.UI.UcpRegistration.ViewModel
{
    public static class UcpRegistrationScenarioExtensions
    {
        public static bool IsActivationScenario(this UcpRegistrationScenario ucpRegistrationScenario)
        {
            switch (ucpRegistrationScenario)
            {
                // These four scenarios are the only ones that return false.
                case UcpRegistrationScenario.ConnectFromFeature:
                case UcpRegistrationScenario.ConnectFromRecommendation:
                case UcpRegistrationScenario.ManualConnect:
                case UcpRegistrationScenario.SellScreenTrial:
                    return false;

                // Every other declared member returns true.
                case UcpRegistrationScenario.Existing:
                case UcpRegistrationScenario.AnonymousTrial:
                case UcpRegistrationScenario.AnonymousBeforeActivation:
                case UcpRegistrationScenario.AnonymousOptional:
                case UcpRegistrationScenario.AnonymousMandatory:
                case UcpRegistrationScenario.Authorized:
                case UcpRegistrationScenario.Free:
                case UcpRegistrationScenario.Trial:
                case UcpRegistrationScenario.Bound:
                case UcpRegistrationScenario.AfterMigrationOptional:
                case UcpRegistrationScenario.LicenseBecameAccountBased:
                    return true;

                // Reached for an integer cast to the enum that matches no member, or for a member
                // not listed in either group above.
                default:
                    throw new NorveVia.UI.Core.InvalidEnumValueException(ucpRegistrationScenario);
            }
        }
    }
}
