/*
 * Two states; NotCured is 0, so an unset field reads NotCured.
 */
namespace NorveVia.Kis.UI.CheckHosts.ViewModel
{
    public enum CheckHostsState
    {
        NotCured,
        Cured,
    }
}
