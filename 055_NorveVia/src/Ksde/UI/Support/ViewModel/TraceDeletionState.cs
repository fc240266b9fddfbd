/*
 * Trace deletion states; NotActive is what an unset field holds.
 */
namespace NorveVia.Ksde.UI.Support.ViewModel
{
    public enum TraceDeletionState
    {
        NotActive,
        WaitingForConfirmation,
        Confirmed,
        InProgress,
        Succeeded,
        Failed
    }
}
