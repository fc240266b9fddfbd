/*
 * Runs a wizard as a state machine over page view models. Pages are registered with AddPage, and
 * SetStartPage picks the first current state. The four commands then route through MoveToPage,
 * NavigateToPage or LeaveWizard. Moves can be gated by an optional confirmation dialog, the page's
 * CanExit veto and transition guards. Each change of current state raises property-change,
 * PageChanged and command-refresh notifications, so the view rebinds to the new page and button
 * states.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using NorveVia.UI.Core;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.UI.Common.Wizards.ViewModel
{
    /// <summary>
    /// Wizard view model template, controls next, prev buttons visibility and wizard's pages
    /// 
    /// Use this view model as root context in main wizard view
    /// </summary>
    public sealed class WizardTemplateViewModel : BaseViewModel
    {
        /// <summary>
        /// Written only through the CurrentPageState setter, which rejects null, so once set it
        /// never goes back to null.
        /// </summary>
        private PageState _currentPageState;

        /// <summary>
        /// Their can-execute checks all read the current state, so RaiseAllCommandsChanged must run
        /// whenever that state changes.
        /// </summary>
        private readonly RelayCommand _moveToNextPageCommand;
        private readonly RelayCommand _moveToPrevPageCommand;
        private readonly RelayCommand _cancelWizardCommand;
        private readonly RelayCommand _finishWizardCommand;

        /// <summary>
        /// Raised when wizard page state changes
        /// </summary>
        public event EventHandler PageChanged = delegate { };

        /// <summary>
        /// Each page view model appears at most once, as checked by reference in AddPage;
        /// NavigateToPage finds destinations here.
        /// </summary>
        private readonly IList<PageState> _pageStates = new List<PageState>();

        /// <summary>
        /// Constructor
        /// </summary>
        public WizardTemplateViewModel()
        {
            Trace = ComponentTracer.Get("WizardTemplate");

            _moveToNextPageCommand = new RelayCommand(MoveToNextPage, CanMoveToNextPage);
            _moveToPrevPageCommand = new RelayCommand(MoveToPrevPage, CanMoveToPrevPage);
            // Cancel's result flag from TryCancel is discarded here; the command is enabled by the
            // page's cancel-button setting.
            _cancelWizardCommand = new RelayCommand(() => TryCancel(), () => CancelButtonVisibility);
            // Finish does not move to another page; it runs the MoveNext transition's action via
            // LeaveWizard, and is enabled only when that transition terminates the wizard.
            _finishWizardCommand = new RelayCommand(() => LeaveWizard(PageTransitionEvent.MoveNext), () => FinishButtonVisibility);
        }

        /// <summary>
        /// Gets or sets component tracer
        /// </summary>
        public ComponentTracer Trace { get; set; }

        /// <summary>
        /// Add page into wizard
        /// </summary>
        /// <param name="startViewModel">Page view model</param>
        /// <param name="pageStateAction">Page state action</param>
        public PageState AddPage<TStart>(TStart startViewModel, PageStateAction pageStateAction) where TStart : class
        {
            Guard.ArgumentIsNotNull(startViewModel, null, nameof(startViewModel));
            Guard.ArgumentIsNotNull(pageStateAction, null, nameof(pageStateAction));
            // Rejects adding the same view model instance twice, since lookups assume one state
            // per page.
            Guard.Assert(_pageStates.FirstOrDefault(p => ReferenceEquals(p.CurrentPage, startViewModel)) == null, "_pageStates.FirstOrDefault(p => ReferenceEquals(p.CurrentPage, startViewModel)) == null");

            var pageState = new PageState(startViewModel, pageStateAction);
            _pageStates.Add(pageState);

            return pageState;
        }

        /// <summary>
        /// Sets wizard's start page
        /// </summary>
        /// <param name="startViewModel">Wizard's start page</param>
        public void SetStartPage<T>(T startViewModel) where T : class
        {
            Guard.ArgumentIsNotNull(startViewModel, null, nameof(startViewModel));

            // With T constrained only to class, == compares references. If no state matches, the
            // setter logs an error and keeps the previous state.
            CurrentPageState = _pageStates.FirstOrDefault(p => p.CurrentPage == startViewModel);
            Trace.TraceInformation($"Set data context: {startViewModel.GetType().Name}");

            if (CurrentPageState != null)
            {
                CurrentPageState.PageStateAction.OnEnterPageState();
            }
        }

        /// <summary>
        /// Gets current wizard's page view model
        /// </summary>
        public object CurrentViewModel
        {
            // Goes through the guarded getter, so SetStartPage must have selected a state before
            // the view reads this.
            get { return CurrentPageState.CurrentPage; }
        }

        /// <summary>
        /// Command for moving to next page
        /// </summary>
        public ICommand MoveToNextPageCommand => _moveToNextPageCommand;

        /// <summary>
        /// Command for moving to previous page
        /// </summary>
        public ICommand MoveToPrevPageCommand => _moveToPrevPageCommand;

        /// <summary>
        /// Command for wizard cancellation
        /// </summary>
        public ICommand CancelWizardCommand => _cancelWizardCommand;

        /// <summary>
        /// Command for wizard finishing
        /// </summary>
        public ICommand FinishWizardCommand => _finishWizardCommand;

        /// <summary>
        /// Next and prev buttons visibility 
        /// </summary>
        public bool NextAndPrevButtonVisibility => (CanMoveToNextPage() || CanMoveToPrevPage()) && !FinishButtonVisibility;

        /// <summary>
        /// Perform current action and move to next page
        /// </summary>
        public void CompletActionAndMoveToNextPage()
        {
            // Uses the CompleteActionAndMoveNext event, so the page's transitions for that event
            // decide the destination.
            MoveToPage(PageTransitionEvent.CompleteActionAndMoveNext);
        }

        /// <summary>
        /// Current page state
        /// </summary>
        private PageState CurrentPageState
        {
            get { Guard.ArgumentIsNotNull(_currentPageState, null, nameof(_currentPageState)); return _currentPageState;}
            set
            {
                if (value == null)
                {
                    Trace.TraceError("Wizard received null page state");
                    return;
                }

                // Setting the same state again raises no notifications.
                if (!ReferenceEquals(value, _currentPageState))
                {
                    _currentPageState = value;
                    Trace.TraceInformation($"Wizard's current state: {_currentPageState.CurrentPage.GetType().FullName}");
                    RaisePropertyChanged(nameof(CurrentViewModel));
                    RaisePropertyChanged(nameof(NextAndPrevButtonVisibility));
                    PageChanged(this, EventArgs.Empty);
                    RaiseAllCommandsChanged();
                }
            }
        }

        private bool CanMoveToNextPage() => CurrentPageState.TransitionExists(PageTransitionEvent.MoveNext);

        private bool CanMoveToPrevPage() => CurrentPageState.TransitionExists(PageTransitionEvent.MoveBack);

        private void MoveToPage(PageTransitionEvent transitionEvent)
        {
            Trace.TraceInformation($"Wizard framework: Move by {transitionEvent} event");

            // A confirmation is shown only when the page defines a request and its condition
            // accepts this event; otherwise navigation goes straight through.
            var confirmationRequest = CurrentPageState.PageStateAction.ExitPageConfirmation;
            var confirmationCondition = CurrentPageState.PageStateAction.ExitPageConfirmationCondition;

            if (confirmationRequest != null && confirmationCondition(transitionEvent))
            {
                NavigateToPageWithConfirmation(transitionEvent, confirmationRequest);
            }
            else
            {
                NavigateToPage(transitionEvent);
            }
        }

        private bool CancelButtonVisibility => CurrentPageState.IsCancelButtonVisible;

        private bool FinishButtonVisibility  => CurrentPageState.TerminateTransitionExists(PageTransitionEvent.MoveNext);

        private void MoveToNextPage() => MoveToPage(PageTransitionEvent.MoveNext);

        private void MoveToPrevPage() => MoveToPage(PageTransitionEvent.MoveBack);

        private void NavigateToPageWithConfirmation(PageTransitionEvent transitionEvent, ConfirmationRequest confirmationRequest)
        {
            // Navigation runs only in the approve callback; on cancel the wizard stays on the
            // current page.
            confirmationRequest.Raise(() =>
                                          {
                                              Trace.TraceInformation("Navigation confirmation approved");
                                              NavigateToPage(transitionEvent);
                                          }, 
                                      () =>
                                          {
                                              Trace.TraceInformation("Navigation confirmation canceled");
                                          });
        }

        private void NavigateToPage(PageTransitionEvent transitionEvent)
        {
            // The page can veto leaving for this event; then nothing changes.
            if (!CurrentPageState.PageStateAction.CanExit(transitionEvent))
            {
                Trace.TraceInformation("Navigation canceled");
                return;
            }

            var transition = CurrentPageState.GetFirstAvailableTransition(transitionEvent);

            // Destinations are matched with Equals, and First throws if no registered page
            // matches. The new state is set, which raises notifications, before its
            // OnEnterPageState runs.
            CurrentPageState = _pageStates.First(p => p.CurrentPage.Equals(transition.Destination));
            CurrentPageState.PageStateAction.OnEnterPageState();

            // The transition's own action runs after the destination page has been entered.
            transition.TransitionAction.Optional().Do((action) => action());

            //  typical CommandManager workaround
            //  forces the RequerySuggested event to be raised whenever the referenced object is modified in any way
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// The wizard stays on its current state; only the first transition for this event whose
        /// guard passes and which has an action runs. If none matches, nothing happens.
        /// </summary>
        private void LeaveWizard(PageTransitionEvent transitionEvent)
        {
            Trace.TraceInformation($"Wizards completes by {transitionEvent} event");

            if (!CurrentPageState.PageStateAction.CanExit(transitionEvent))
            {
                Trace.TraceInformation("Wizard closing canceled");
                return;
            }

            CurrentPageState.Transitions
                .FirstOrDefault(t => t.TransitionEvent == transitionEvent && t.Guard() && t.TransitionAction != null)
                .Optional()
                .Lift(transition => transition.TransitionAction)
                .Do((action) => action());
        }

        /// <summary>
        /// Returns false when a Cancel transition leads to another page, and true when cancelling
        /// leaves the wizard through LeaveWizard.
        /// </summary>
        private bool TryCancel() 
        {
            if (CurrentPageState.TransitionExists(PageTransitionEvent.Cancel))
            {
                MoveToPage(PageTransitionEvent.Cancel);
                // Refreshes the commands again after the cancel move, even when CurrentPageState
                // did not change.
                RaiseAllCommandsChanged();
                return false;
            }

            LeaveWizard(PageTransitionEvent.Cancel);

            return true;
        }

        /// <summary>
        /// Makes the bound buttons re-query CanExecute against the current state.
        /// </summary>
        private void RaiseAllCommandsChanged()
        {
            _moveToNextPageCommand.RaiseCanExecuteChanged();
            _moveToPrevPageCommand.RaiseCanExecuteChanged();
            _cancelWizardCommand.RaiseCanExecuteChanged();
            _finishWizardCommand.RaiseCanExecuteChanged();
        }
    }
}
