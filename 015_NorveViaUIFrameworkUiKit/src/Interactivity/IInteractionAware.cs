/*
 * Declares callbacks for an interaction's start, given its context, and its completion.
 */
namespace NorveVia.UI.Framework.UiKit.Interactivity;

public interface IInteractionAware
{
    void OnInteractionStarted(InteractionContext context);
    void OnInteractionCompleted();
}
