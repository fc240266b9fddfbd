using System;

namespace NorveVia.UI.Framework.UiKit.Interactivity
{
    /// <summary>
    /// Request for an interaction that the user confirms or dismisses.
    /// </summary>
    public class ConfirmationRequest<T> : InteractionRequest<T>
        where T : ConfirmationObject
    {
        /// <summary>
        /// Raises the confirmation; <paramref name="onConfirmed"/> runs if the user confirms.
        /// </summary>
        public new void Raise(T confirmation, Action onConfirmed) => Raise(confirmation, onConfirmed, null);

        /// <summary>
        /// Raises the confirmation; <paramref name="onConfirmed"/> gets the confirmed object.
        /// </summary>
        public void Raise(T confirmation, Action<T> onConfirmed) => Raise(confirmation, () => onConfirmed?.Invoke(confirmation), null);

        /// <summary>
        /// Raises the confirmation; <paramref name="onConfirmed"/> or <paramref name="onCancelled"/> runs on the decision.
        /// </summary>
        public void Raise(T confirmation, Action onConfirmed, Action onCancelled)
        {
            if (confirmation == null)
            {
                throw new ArgumentNullException(nameof(confirmation));
            }

            base.Raise(confirmation, () =>
            {
                if (confirmation.IsConfirmed)
                {
                    onConfirmed?.Invoke();
                }
                else
                {
                    onCancelled?.Invoke();
                }
            });
        }
    }

    /// <summary>
    /// Request for a plain confirmation.
    /// </summary>
    public class ConfirmationRequest : ConfirmationRequest<ConfirmationObject>
    {
        public void Raise() => Raise(new ConfirmationObject());

        public void Raise(Action onConfirmed) => Raise(new ConfirmationObject(), onConfirmed, null);

        public void Raise(Action onConfirmed, Action onCancelled) => Raise(new ConfirmationObject(), onConfirmed, onCancelled);

        public void Raise(object context, Action onConfirmed) => Raise(context, onConfirmed, null);

        /// <summary>
        /// Raises a confirmation whose content is some other context than a confirmation object (a view model the
        /// view binds to): it gets wrapped, as <see cref="InteractionRequest"/> wraps its contexts.
        /// </summary>
        public void Raise(object context, Action onConfirmed, Action onCancelled)
        {
            if (context == null)
            {
                throw new ArgumentNullException(nameof(context));
            }

            base.Raise(context as ConfirmationObject ?? new ContextConfirmationObject(context), onConfirmed, onCancelled);
        }

        private sealed class ContextConfirmationObject : ConfirmationObject
        {
            private readonly object _context;

            public ContextConfirmationObject(object context)
            {
                _context = context;
            }

            public override object GetDataContext() => _context;
        }
    }
}
