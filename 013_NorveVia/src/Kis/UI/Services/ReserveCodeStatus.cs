/*
 * Lists the states a reserve code can be in; NotProvided is 0, so it is the default value.
 */
namespace NorveVia.Kis.UI.Services
{
    public enum ReserveCodeStatus
    {
        NotProvided,
        Ok,
        OkButActiveProblems,
        Invalid,
        ActivationProblem,
        WaitActivationInfo,
        WaitActivationCritical,
        ReserveCodeIsAvailable,
        PreinstalledCodeIsAvailable
    }
}
