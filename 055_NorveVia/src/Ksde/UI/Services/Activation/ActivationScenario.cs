/*
 * Whether activation runs as a manual or an automatic scenario.
 */
namespace NorveVia.Ksde.UI.Services.Activation
{
    public enum ActivationScenario
    {
        ManualActivation,
        AutoActivation
    }
}
