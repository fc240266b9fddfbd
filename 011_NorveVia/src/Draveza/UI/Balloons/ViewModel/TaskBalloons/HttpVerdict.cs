/*
 * Three URL verdicts; UrlAllowed is zero and thus the default value.
 */
namespace NorveVia.Kis.UI.Balloons.ViewModel.TaskBalloons
{
    public enum HttpVerdict
    {
        UrlAllowed,
        UrlBlocked,
        UrlDetected
    }
}
