/*
 * Six trace deletion states, starting at NotActive as the zero default.
 */
namespace NorveVia.UI.Platform.Views.Support.ViewModel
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
