/*
 * Startup scenarios, numbered implicitly from zero, with ActivationCode first.
 */
namespace NorveVia.Kis.BL.Activation
{
    public enum StartupScenarioType : int
    {
        ActivationCode,
        SignInCommercial,
        Trial,
        Free,
        TrialOptOut,
        ShareLink
    }
}
