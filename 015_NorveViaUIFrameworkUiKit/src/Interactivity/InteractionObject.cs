using System;
using System.Collections.Generic;
using System.Windows.Input;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.UI.Framework.UiKit.Interactivity
{
    /// <summary>
    /// The object of a user interaction that a view model raises through an <see cref="InteractionRequest{T}"/>:
    /// the view shows it, and the interaction ends when it is handled.
    /// </summary>
    public class InteractionObject : BaseViewModel
    {
        private static readonly HashSet<InteractionObject> _active = new HashSet<InteractionObject>(ReferenceEqualityComparer.Instance);

        private Action _completed;

        public InteractionObject()
        {
            HandleCommand = new DelegateCommand(Handle);
        }

        public InteractionObject(string traceComponent) : base(traceComponent)
        {
            HandleCommand = new DelegateCommand(Handle);
        }

        /// <summary>
        /// Handles the interaction: the view binds its close or acknowledge button here.
        /// </summary>
        public ICommand HandleCommand { get; }

        /// <summary>
        /// Whether the interaction has been handled.
        /// </summary>
        public bool IsDecided { get; private set; }

        /// <summary>
        /// Raised once, when the interaction is handled.
        /// </summary>
        public event Action Decided;

        /// <summary>
        /// Ends the interaction; only the first call counts.
        /// </summary>
        public void Handle()
        {
            if (IsDecided)
            {
                return;
            }

            IsDecided = true;
            lock (_active)
            {
                _active.Remove(this);
            }

            RaisePropertyChanged(nameof(IsDecided));
            try
            {
                OnHandled();
                OnDecision();
                OnDecided();
                Decided?.Invoke();
            }
            finally
            {
                var completed = _completed;
                _completed = null;
                completed?.Invoke();
                OnInteractionCompleted();
            }
        }

        /// <summary>
        /// Called by the request that raises this object: the interaction starts, and <paramref name="completed"/>
        /// runs when it is handled.
        /// </summary>
        internal void Start(Action completed)
        {
            if (_completed != null && !IsDecided)
            {
                throw new InvalidOperationException($"{GetType().Name} is already in an interaction.");
            }

            IsDecided = false;
            _completed = completed;
            lock (_active)
            {
                _active.Add(this);
            }

            OnInteractionStarted();
        }

        /// <summary>
        /// The interactions raised and not yet handled.
        /// </summary>
        internal static InteractionObject[] GetActive()
        {
            lock (_active)
            {
                return new List<InteractionObject>(_active).ToArray();
            }
        }

        /// <summary>
        /// What the view that shows this interaction binds to; by default the object itself.
        /// </summary>
        public virtual object GetDataContext() => this;

        /// <summary>
        /// Lets a kind of interaction object act on the decision before the others are told of it.
        /// </summary>
        internal virtual void OnDecision()
        {
        }

        protected virtual void OnHandled()
        {
        }

        protected virtual void OnDecided()
        {
        }

        protected virtual void OnInteractionStarted()
        {
        }

        protected virtual void OnInteractionCompleted()
        {
        }
    }
}
