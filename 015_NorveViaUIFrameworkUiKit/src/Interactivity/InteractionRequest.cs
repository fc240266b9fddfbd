using System;

namespace NorveVia.UI.Framework.UiKit.Interactivity
{
    /// <summary>
    /// How a view model asks its view for a user interaction: <see cref="Raise(T)"/> hands the interaction object
    /// to the view through <see cref="Raised"/>, and the interaction lasts until the object is handled.
    /// </summary>
    public class InteractionRequest<T>
        where T : InteractionObject
    {
        /// <summary>
        /// Raised with the interaction object for the view to show.
        /// </summary>
        public event EventHandler<InteractionRequestedEventArgs> Raised;

        /// <summary>
        /// The interaction now raised, if any.
        /// </summary>
        public T InteractionObject { get; private set; }

        public bool IsRaised => InteractionObject != null;

        public void Raise(T interactionObject) => Raise(interactionObject, null);

        /// <summary>
        /// Raises the interaction; <paramref name="onHandled"/> runs when it is handled.
        /// </summary>
        public void Raise(T interactionObject, Action onHandled)
        {
            if (interactionObject == null)
            {
                throw new ArgumentNullException(nameof(interactionObject));
            }

            InteractionObject = interactionObject;
            interactionObject.Start(() =>
            {
                if (ReferenceEquals(InteractionObject, interactionObject))
                {
                    InteractionObject = null;
                }

                onHandled?.Invoke();
            });

            Raised?.Invoke(this, new InteractionRequestedEventArgs(interactionObject));
        }

        /// <summary>
        /// Ends the interaction now raised, if any.
        /// </summary>
        public void Close() => InteractionObject?.Handle();
    }

    /// <summary>
    /// Request for a plain interaction. A view model that raises some other context than an interaction object
    /// gets it wrapped: the view binds to the context, and the interaction lasts until it is handled.
    /// </summary>
    public class InteractionRequest : InteractionRequest<InteractionObject>
    {
        public void Raise() => Raise(new InteractionObject(), null);

        public void Raise(object context) => Raise(context, null);

        public void Raise(object context, Action onHandled)
        {
            if (context == null)
            {
                throw new ArgumentNullException(nameof(context));
            }

            base.Raise(context as InteractionObject ?? new ContextInteractionObject(context), onHandled);
        }

        private sealed class ContextInteractionObject : InteractionObject
        {
            private readonly object _context;

            public ContextInteractionObject(object context)
            {
                _context = context;
            }

            public override object GetDataContext() => _context;
        }
    }
}
