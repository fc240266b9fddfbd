/*
 * Page transitions a wizard view model can request, including Cancel and CustomEvent.
 */
namespace NorveVia.UI.Common.Wizards.ViewModel
{
    public enum PageTransitionEvent
    {
        MoveNext,
        MoveBack,
        CompleteActionAndMoveNext,
        Cancel,
        CustomEvent
    }
}
