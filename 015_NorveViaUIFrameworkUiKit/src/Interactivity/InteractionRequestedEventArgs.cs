using System;

namespace NorveVia.UI.Framework.UiKit.Interactivity
{
    /// <summary>
    /// The interaction that a request has raised, for the view that shows it.
    /// </summary>
    public class InteractionRequestedEventArgs : EventArgs
    {
        public InteractionRequestedEventArgs(InteractionObject interactionObject)
        {
            InteractionObject = interactionObject ?? throw new ArgumentNullException(nameof(interactionObject));
        }

        public InteractionObject InteractionObject { get; }
    }
}
