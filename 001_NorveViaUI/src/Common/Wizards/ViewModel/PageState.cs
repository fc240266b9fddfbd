/*
 * Describes one wizard step: the page object, its enter and exit behaviour, and an ordered list of
 * transitions keyed by `PageTransitionEvent`. Lookups keep only transitions whose event matches
 * and whose `Guard` currently returns true. A transition with a null `Destination` counts as
 * terminating, while one with a destination counts as ordinary. `PageStateAction` runs enter
 * handlers and a cancellable exit check, and can carry a confirmation request with its condition.
 * `AddTransition` and `HideCancelButton` return the same instance, so calls can be chained.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.UI.Common.Wizards.ViewModel
{
	public sealed class PageState
	{
		/// <summary>
		/// A list keeps insertion order, so `GetFirstAvailableTransition` returns the earliest
		/// added match. Duplicates are allowed.
		/// </summary>
		private readonly ICollection<PageTransition> _transitions = new List<PageTransition>();
		private bool _isCancelButtonHidden;

		public PageState(object currentPage, PageStateAction pageStateAction)
		{
			Guard.ArgumentIsNotNull(currentPage, null, nameof(currentPage));
			Guard.ArgumentIsNotNull(pageStateAction, null, nameof(pageStateAction));

			CurrentPage = currentPage;
			PageStateAction = pageStateAction;
		}

		public object CurrentPage { get; private set; }

		public PageStateAction PageStateAction { get; private set; }

		public IEnumerable<PageTransition> Transitions
		{
			get { return _transitions; }
		}

		/// <summary>
		/// Guards are evaluated in order until one matches. `First` throws
		/// `InvalidOperationException` when nothing matches. Unlike `TransitionExists`, the
		/// destination is not checked, so a terminating transition can be returned.
		/// </summary>
		public PageTransition GetFirstAvailableTransition(PageTransitionEvent transitionEvent)
		{
			return Transitions.First(t => t.TransitionEvent == transitionEvent && t.Guard());
		}

		public bool TransitionExists(PageTransitionEvent transitionEvent)
		{
			// Guards run on every query, so the answer can change between calls as the state they
			// read changes.
			return Transitions.Any(t => t.TransitionEvent == transitionEvent && t.Guard() && t.Destination != null);
		}

		public bool TerminateTransitionExists(PageTransitionEvent transitionEvent)
		{
			return Transitions.Any(t => t.TransitionEvent == transitionEvent && t.Guard() && t.Destination == null);
		}

		public PageState HideCancelButton(bool hidden = true)
		{
			_isCancelButtonHidden = hidden;
			return this;
		}

		/// <summary>
		/// For example, a page whose only transition is a `MoveNext` with a null destination yields
		/// false. Adding a `Cancel` transition with a null destination makes it true again, and an
		/// explicit hide always wins.
		/// </summary>
		public bool IsCancelButtonVisible
		{
			get
			{
				if (_isCancelButtonHidden)
					return false;

				return TerminateTransitionExists(PageTransitionEvent.Cancel) ||
					   !TerminateTransitionExists(PageTransitionEvent.MoveNext);
			}
		}

		public PageState AddTransition(PageTransition pageTransition)
		{
			_transitions.Add(pageTransition);
			return this;
		}
	}

	public class PageStateAction
    {
        public delegate void WizardCancelEventHandler(object sender, WizardCancelEvent e);

        /// <summary>
        /// Starts with an empty handler so `OnEnterPageState` can invoke it without a null check.
        /// The exit event has no default, which is why `CanExit` uses `?.Invoke`.
        /// </summary>
        public event EventHandler EnterPageStateHandler = (o, a) => { };

        public event WizardCancelEventHandler ExitPageStateHandler;

        public PageStateAction(Action enterPageStateHandler)
        {
            Guard.ArgumentIsNotNull(enterPageStateHandler, null, nameof(enterPageStateHandler));
            EnterPageStateHandler += (o, a) => enterPageStateHandler();
        }

        /// <summary>
        /// No exit handler is subscribed here, so `CanExit` returns true; the confirmation and its
        /// condition are only stored for callers to read.
        /// </summary>
        public PageStateAction(Action enterPageHandler, ConfirmationRequest exitPageConfirmation, Func<PageTransitionEvent, bool> exitPageConfirmationCondition)
        {
            Guard.ArgumentIsNotNull(enterPageHandler, null, nameof(enterPageHandler));
            Guard.ArgumentIsNotNull(exitPageConfirmation, null, nameof(exitPageConfirmation));
            Guard.ArgumentIsNotNull(exitPageConfirmationCondition, null, nameof(exitPageConfirmationCondition));

            EnterPageStateHandler += (o, a) => enterPageHandler();
            ExitPageConfirmation = exitPageConfirmation;
            ExitPageConfirmationCondition = exitPageConfirmationCondition;
        }

		public PageStateAction(Action enterPageStateHandler, Action exitPageStateHandler) : this(enterPageStateHandler)
		{
			Guard.ArgumentIsNotNull(exitPageStateHandler, null, nameof(exitPageStateHandler));
			ExitPageStateHandler += (o, a) => exitPageStateHandler();
		}
        
		public PageStateAction(Action enterPageStateHandler, WizardCancelEventHandler exitPageStateHandler)
            : this(enterPageStateHandler)
        {
            Guard.ArgumentIsNotNull(exitPageStateHandler, null, nameof(exitPageStateHandler));
            ExitPageStateHandler += exitPageStateHandler;
        }

        private PageStateAction()
        {
        }

        /// <summary>
        /// Each access returns a new instance with no handlers: entering does nothing and `CanExit`
        /// returns true.
        /// </summary>
        public static PageStateAction Empty
        {
            get
            {
                return new PageStateAction();
            }
        }

		public Func<PageTransitionEvent, bool> ExitPageConfirmationCondition { get; private set; }

		public ConfirmationRequest ExitPageConfirmation { get; private set; }

		/// <summary>
		/// All subscribed handlers share one args object, so the last value written to `Cancel`
		/// decides. A handler setting `Cancel` to true makes this return false, unless a later
		/// handler resets it.
		/// </summary>
		public bool CanExit(PageTransitionEvent transitionEvent)
		{
			var wizardCancelEvent = new WizardCancelEvent(transitionEvent);
			ExitPageStateHandler?.Invoke(this, wizardCancelEvent);

			return !wizardCancelEvent.Cancel;
		}

        public void OnEnterPageState()
        {
            EnterPageStateHandler(this, EventArgs.Empty);
        }

        public class WizardCancelEvent : CancelEventArgs
        {
            public WizardCancelEvent(PageTransitionEvent pageTransitionEvent)
            {
                Cancel = false;
                PageTransitionEvent = pageTransitionEvent;
            }

            public PageTransitionEvent PageTransitionEvent { get; private set; }
        }
    }
    public class PageTransition
    {
        /// <summary>
        /// The default guard returns true, so a transition is available until a different guard is
        /// assigned.
        /// </summary>
        public PageTransition()
        {
            Guard = () => true;
        }

        public PageTransitionEvent TransitionEvent { get; set; }

        public Func<bool> Guard { get; set; }

        public object Destination { get; set; }

        public Action TransitionAction { get; set; }
    }
}
