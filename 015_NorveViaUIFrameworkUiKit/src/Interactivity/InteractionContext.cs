using System;

namespace NorveVia.UI.Framework.UiKit.Interactivity
{
    /// <summary>
    /// What a view model taking part in an interaction (<see cref="IInteractionAware"/>) is given: it can end the interaction.
    /// </summary>
    public sealed class InteractionContext
    {
        public InteractionContext(InteractionObject interactionObject)
        {
            InteractionObject = interactionObject ?? throw new ArgumentNullException(nameof(interactionObject));
        }

        public InteractionObject InteractionObject { get; }

        public void Handle() => InteractionObject.Handle();
    }
}
