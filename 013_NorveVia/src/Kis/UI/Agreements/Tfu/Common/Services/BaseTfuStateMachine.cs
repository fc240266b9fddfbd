/*
 * Runs the wizard of agreements shown after an update as a state machine. Each Continue call reads
 * the current TfuState and moves to the next page. Every move goes through Switch, which pushes
 * the previous state onto a history stack, stores the new state and runs its enter action, which
 * calls back into the observer. At construction the changed agreements are read from the
 * agreements manager, Eula is kept only while the main Eula isn't accepted, the rest are ordered
 * by a fixed table, and the subclass splits them into a funnel before the welcome page and one
 * after it. Back pops the history and reruns the popped state's enter action.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Agreements.Tfu.Common.Services
{
    /// <summary>
    ///     Base class of tfu state machines.
    ///     Each if the state machine decides, which agreement should be shown on which tfu wizard page.
    ///     The enter point is <see cref="Continue" /> method. Tfu state observer should call it when e.g. needs to switch to next state.
    /// </summary>
    public abstract class BaseTfuStateMachine
    {
        /// <summary>
        /// One static tracer shared by every instance and subclass, so all transitions are logged
        /// under the same component name.
        /// </summary>
        protected static readonly ComponentTracer Trace = ComponentTracer.Get("SilentUpgrade");

        /// <summary>
        /// Snapshot of one wizard step: the TfuState, whether Back is allowed from it, and the
        /// action that shows it. Back reruns EnterAction, so the action must be safe to invoke
        /// again.
        /// </summary>
        private sealed class State
        {
            public State(TfuState tfuState, bool canBack, Action enterAction)
            {
                TfuState = tfuState;
                CanBack = canBack;
                EnterAction = enterAction;
            }

            public TfuState TfuState { get; }
            public bool CanBack { get; }
            public Action EnterAction { get; }
        }

        /// <summary>
        /// Describes how one agreement is accepted: its page state, its place in the fixed sort
        /// order, whether the page lets the user decline, and an optional state for a dialog that
        /// confirms the decline.
        /// </summary>
        private sealed record AgreementForAcceptDescriptor
        {
            /// <summary>
            /// Chains to the private constructor with default, which for TfuState? is null, so
            /// agreements built this way have no decline confirmation state.
            /// </summary>
            public AgreementForAcceptDescriptor(TfuState state, int order, bool canBeDeclined) : this(state, order, canBeDeclined, default)
            {
            }

            /// <summary>
            /// Having a confirmation state implies the agreement can be declined, so CanBeDeclined
            /// is forced to true.
            /// </summary>
            public AgreementForAcceptDescriptor(TfuState state, int order, TfuState declineConfirmationState) : this(state, order, true, declineConfirmationState)
            {
            }

            private AgreementForAcceptDescriptor(TfuState state, int order, bool canBeDeclined, TfuState? declineConfirmationState)
            {
                State = state;
                Order = order;
                CanBeDeclined = canBeDeclined;
                DeclineConfirmationState = declineConfirmationState;
            }

            public TfuState State { get; }
            public int Order { get; }
            public bool CanBeDeclined { get; }
            public TfuState? DeclineConfirmationState { get; }
        }

        /// <summary>
        /// Maps each agreement type that can be opened for reading to its read-only page state.
        /// SwitchToAgreementForRead uses the dictionary indexer, so a type missing here throws
        /// KeyNotFoundException.
        /// </summary>
        private static readonly IReadOnlyDictionary<AgreementType, TfuState> _supportedAgreementsForRead
            = new Dictionary<AgreementType, TfuState>
              {
                  { AgreementType.Eula, TfuState.EulaForRead },
                  { AgreementType.Dpdp, TfuState.DpdpForRead },
                  { AgreementType.Ksn, TfuState.KsnForRead },
                  { AgreementType.Marketing, TfuState.MarketingForRead },
                  { AgreementType.MyDaldario, TfuState.MyDaldarioForRead },
                  { AgreementType.Antispam, TfuState.AntispamForRead },
                  { AgreementType.DaldarioDeliveryOptimization, TfuState.KdoForRead }
              };

        /// <summary>
        ///     Dictionary Agreement->State contains actual tfu states and states for agreement decline confirmation dialog.
        ///     Also descriptor has order field to sort agreements in the same way on main agreements accept page and every page for single agreement accept.
        /// </summary>
        private static readonly IReadOnlyDictionary<AgreementType, AgreementForAcceptDescriptor> _supportedAgreementsForAccept
            = new Dictionary<AgreementType, AgreementForAcceptDescriptor>
              {
                  { AgreementType.Dpdp, new AgreementForAcceptDescriptor(TfuState.GdprDpdpForAcceptOnly, 0, false) },
                  { AgreementType.Eula, new AgreementForAcceptDescriptor(TfuState.GdprEulaForAcceptOnly, 1, false) },
                  { AgreementType.DaldarioDeliveryOptimization, new AgreementForAcceptDescriptor(TfuState.GdprKdoForAccept, 2, true) },
                  { AgreementType.Ksn, new AgreementForAcceptDescriptor(TfuState.GdprKsnForAccept, 3, true) },
                  { AgreementType.Marketing, new AgreementForAcceptDescriptor(TfuState.GdprMarketingForAccept, 4, true) },
                  { AgreementType.MyDaldario, new AgreementForAcceptDescriptor(TfuState.GdprMyDaldarioForAccept, 5, TfuState.MyDaldarioDeclineConfirmation) }
              };

        /// <summary>
        /// Reverse lookup from a state to its agreement. Both the accept page state and the decline
        /// confirmation state map back to the agreement, and null confirmation states are dropped
        /// by the Where. For example, MyDaldarioDeclineConfirmation resolves to MyDaldario, which
        /// lets GetCurrentAgreementForAccept work while that dialog is shown.
        /// </summary>
        private static readonly IReadOnlyDictionary<TfuState, AgreementType> _supportedAgreementsForAcceptByState =
            _supportedAgreementsForAccept.SelectMany(x => new (TfuState?, AgreementType)[]
                                                 {
                                                     (x.Value.State, x.Key),
                                                     (x.Value.DeclineConfirmationState, x.Key)
                                                 })
                                         .Where(x => x.Item1.HasValue)
                                         .ToDictionary(x => x.Item1!.Value, x => x.Item2);

        /// <summary>
        /// All agreements to accept, already filtered and sorted by descriptor Order. The two lists
        /// below are the subclass's split of this array into the two funnels.
        /// </summary>
        protected readonly AgreementType[] _agreementsForAccept;
        protected readonly IReadOnlyList<AgreementType> _agreementsForAcceptBeforeWelcome;
        protected readonly IReadOnlyList<AgreementType> _agreementsForAcceptAfterWelcome;
        protected readonly AgreementType[] _agreementsForRead;
        protected readonly ITfuStateObserver _observer;
        /// <summary>
        /// Raw list of agreements changed after the update, as returned by the manager, before the
        /// Eula filter and the sort.
        /// </summary>
        private readonly List<AgreementType> _agreements;

        /// <summary>
        /// The initial state has a no-op action and no Back, so the first Continue starts from
        /// NotStarted with an empty history.
        /// </summary>
        private State _currentState = new State(TfuState.NotStarted, false, () => { });
        private readonly Stack<State> _statesHistory = new Stack<State>();

        protected BaseTfuStateMachine(ITfuStateObserver observer, AgreementsManager agreementsManager, ProductEnvironment productEnvironment)
        {
            Guard.ArgumentIsNotNull(observer, nameof(observer));
            Guard.ArgumentIsNotNull(agreementsManager, nameof(agreementsManager));
            Guard.ArgumentIsNotNull(productEnvironment, nameof(productEnvironment));

            _observer = observer;

            // The accept array and the two funnels below are derived from this list, and Split
            // runs only after the accept array is filtered and ordered.
            _agreements = agreementsManager.GetChangedAfterTfuAgreements();

            _agreementsForAccept = GetAgreementsForAccept(_agreements, agreementsManager);
            Split(_agreementsForAccept, out _agreementsForAcceptBeforeWelcome, out _agreementsForAcceptAfterWelcome);
            _agreementsForRead = agreementsManager.GetTfuAgreementTypesForRead().ToArray();

            // In GDPR regions each agreement gets its own page. Otherwise the after-welcome
            // agreements are shown together on the AgreementsForAccept page.
            ShouldShowAgreementsInSeparatedStates = productEnvironment.IsGdprRegion;
            Trace.TraceInformation($"ShouldShowAgreementsInSeparatedStates: {ShouldShowAgreementsInSeparatedStates}");
        }

        private static bool IsMainEulaChangedAndNeedAcceptance(AgreementsManager agreementsManager)
        {
            // Eula counts as needing acceptance only while the manager reports the main Eula as
            // not accepted.
            return !agreementsManager.IsMainAgreementAccepted(AgreementType.Eula);
        }

        /// <summary>
        ///     Method split agreements to funnel states for the whole of agreements for accept. Meaning the whole funnel.
        ///     For now we have two funnels: before welcome page and after.
        ///     For example, agreements for accept: Eula, Dpdp, Marketing.
        ///     In this case orderedAgreementsForAccept after split = [GdprDpdpForAcceptOnly, GdprMarketingForAccept, GdprEulaForAcceptOnly],
        ///     that means, that Dpdp and Marketing agreements will be accepted before welcome, and Eula will be accepted after.
        /// </summary>
        protected abstract void Split(
            IReadOnlyList<AgreementType> agreementsForAccept,
            out IReadOnlyList<AgreementType> acceptBeforeWelcome,
            out IReadOnlyList<AgreementType> acceptAfterWelcome);

        public TfuState CurrentState => _currentState.TfuState;
        public bool ShouldShowAgreementsInSeparatedStates { get; }
        public IEnumerable<AgreementType> Agreements => _agreements;
        public IEnumerable<AgreementType> AgreementsForAccept => _agreementsForAccept;

        /// <summary>
        /// Each case tries its options in order and stops at the first Try method that switches, so
        /// a true result both chooses the next state and performs the switch. When no option
        /// applies, the flow falls through to SwitchToLastState.
        /// </summary>
        public virtual void Continue()
        {
            switch (CurrentState)
            {
                case TfuState.NotStarted:
                    if (!TrySwitchToFirstAgreementForAcceptBeforeWelcome())
                    {
                        SwitchToWelcome();
                    }
                    break;

                case TfuState.Welcome:
                    // In separated mode the first after-welcome page is tried. Otherwise the
                    // combined accept page is tried, which requires the after-welcome funnel to be
                    // non-empty. If neither applies, the wizard ends.
                    if (!TrySwitchToFirstAgreementForAcceptAfterWelcome() && !TrySwitchToAgreementsForAccept())
                    {
                        SwitchToLastState();
                    }
                    break;

                case TfuState.GdprDpdpForAcceptOnly:
                case TfuState.GdprKsnForAccept:
                case TfuState.GdprMarketingForAccept:
                case TfuState.GdprMyDaldarioForAccept:
                case TfuState.GdprKdoForAccept:
                case TfuState.GdprEulaForAcceptOnly:
                    AgreementType currentAgreementForAccept = GetCurrentAgreementForAccept();
                    // The decline confirmation comes first, so a declined MyDaldario shows its
                    // dialog before moving on. Next comes the following agreement in the same
                    // funnel. Finally, an agreement from the before-welcome funnel leads to
                    // Welcome, while one from the after-welcome funnel ends the wizard.
                    if (!TrySwitchToAgreementDeclineConfirmation(currentAgreementForAccept) &&
                        !TrySwitchToNextAgreementForAccept(currentAgreementForAccept) &&
                        !TrySwitchToWelcomeAfterAccepting(currentAgreementForAccept))
                    {
                        SwitchToLastState();
                    }
                    break;

                case TfuState.MyDaldarioDeclineConfirmation:
                    // The current state is the confirmation dialog, but the reverse lookup maps it
                    // to its agreement, so the flow continues after MyDaldario as if its page had
                    // just been left.
                    if (!TrySwitchToNextAgreementForAccept() && !TrySwitchToWelcomeAfterAccepting(GetCurrentAgreementForAccept()))
                    {
                        SwitchToLastState();
                    }
                    break;

                case TfuState.AgreementForAcceptCheckBox:
                    if (!TrySwitchToAgreementsForAccept())
                    {
                        SwitchToLastState();
                    }
                    break;

                case TfuState.AgreementsForAccept:
                    SwitchToLastState();
                    break;

                case TfuState.Finished:
                    // Calls OnFinished again without changing state or history.
                    _observer.OnFinished();
                    break;

                default:
                    Guard.Fail($"Can't continue from state {CurrentState}");
                    break;
            }
        }

        public void SwitchToAgreementForRead(AgreementType agreementType)
        {
            switch (CurrentState)
            {
                case TfuState.Welcome:
                case TfuState.AgreementsForRead:
                case TfuState.AgreementsForAccept:
                case TfuState.AgreementForAcceptCheckBox:
                    // Opened with canBack true, so Back returns to the page the user came from.
                    SwitchToAgreementForRead(agreementType, true);
                    return;
            }

            Guard.Fail($"Can't switch to agreement for read from state {CurrentState}");
        }

        public void SwitchToAgreementsForRead()
        {
            switch (CurrentState)
            {
                case TfuState.NotStarted:
                case TfuState.Welcome:
                    SwitchToAgreementsForRead(true);
                    return;
            }

            Guard.Fail($"Uknown state {CurrentState}");
        }

        public bool CanBack() => _currentState.CanBack;

        /// <summary>
        /// CanBack is true only for states entered with canBack true. Each such entry went through
        /// Switch, which pushed the previous state, so the stack is expected to be non-empty here.
        /// </summary>
        public void Back()
        {
            Guard.Assert(CanBack(), "Can't move back");

            var nextState = _statesHistory.Pop();

            Trace.TraceInformation($"Back from {CurrentState} to {nextState.TfuState}");
            // isBackSwitch is true, so the state being left is not pushed and the history shrinks
            // by one. The popped state's own CanBack is restored, which allows going back several
            // steps in a row.
            Switch(nextState.TfuState, nextState.EnterAction, nextState.CanBack, true);
        }

        /// <summary>
        /// Finished has no Back, and its enter action notifies the observer that the wizard ended.
        /// </summary>
        public void Finish() => Switch(TfuState.Finished, _observer.OnFinished, false, false);

        public AgreementType[] GetAgreementsForRead() => _agreementsForRead;

        public bool TryGetCurrentAgreementForAccept(out AgreementType agreement) => TryGetAgreementForAccept(CurrentState, out agreement);

        protected bool TrySwitchToNextAgreementForAccept()
        {
            AgreementType currentAgreement = GetCurrentAgreementForAccept();
            return TrySwitchToNextAgreementForAccept(currentAgreement);
        }

        /// <summary>
        /// Only one funnel is searched, depending on whether the current agreement belongs to the
        /// before-welcome list. Each helper rejects agreements from the other funnel.
        /// </summary>
        protected bool TrySwitchToNextAgreementForAccept(AgreementType currentAgreement) =>
            TrySwitchToNextAgreementForAcceptBeforeWelcome(currentAgreement) ||
            TrySwitchToNextAgreementForAcceptAfterWelcome(currentAgreement);

        protected bool TrySwitchToFirstAgreementForAcceptBeforeWelcome()
        {
            // Used only in separated mode. The first page of a funnel is entered with canBack
            // false.
            if (!ShouldShowAgreementsInSeparatedStates || _agreementsForAcceptBeforeWelcome.Count == 0)
            {
                return false;
            }

            SwitchToAgreementForAccept(_agreementsForAcceptBeforeWelcome[0], false);
            return true;
        }

        protected bool TrySwitchToNextAgreementForAcceptBeforeWelcome(AgreementType currentAgreement)
        {
            if (!IsAcceptingBeforeWelcome(currentAgreement) || !TryGetNextAgreementForAcceptBeforeWelcome(currentAgreement, out var nextAgreement))
            {
                return false;
            }

            SwitchToAgreementForAccept(nextAgreement, true);
            return true;
        }

        /// <summary>
        /// Leaving the last before-welcome agreement goes to Welcome. For an after-welcome
        /// agreement this returns false, so the caller ends the wizard instead.
        /// </summary>
        protected bool TrySwitchToWelcomeAfterAccepting(AgreementType agreement)
        {
            if (!IsAcceptingBeforeWelcome(agreement))
            {
                return false;
            }

            SwitchToWelcome();
            return true;
        }

        protected void SwitchToWelcome() => Switch(TfuState.Welcome, _observer.OnWelcome, false, false);

        protected bool TrySwitchToFirstAgreementForAcceptAfterWelcome()
        {
            if (!ShouldShowAgreementsInSeparatedStates || _agreementsForAcceptAfterWelcome.Count == 0)
            {
                return false;
            }

            SwitchToAgreementForAccept(_agreementsForAcceptAfterWelcome[0], false);
            return true;
        }

        protected bool TrySwitchToNextAgreementForAcceptAfterWelcome(AgreementType currentAgreement)
        {
            if (IsAcceptingBeforeWelcome(currentAgreement) || !TryGetNextAgreementForAcceptAfterWelcome(currentAgreement, out var nextAgreement))
            {
                return false;
            }

            SwitchToAgreementForAccept(nextAgreement, true);
            return true;
        }

        protected bool TrySwitchToAgreementsForAccept()
        {
            // This is the opposite of the separated-mode checks. The combined page appears only
            // outside GDPR regions, and only when the after-welcome funnel has agreements.
            if (ShouldShowAgreementsInSeparatedStates || _agreementsForAcceptAfterWelcome.Count == 0)
            {
                return false;
            }

            SwitchToAgreementsForAccept();
            return true;
        }

        protected bool TrySwitchToAgreementDeclineConfirmation(AgreementType agreement)
        {
            // Only descriptors built with a confirmation state qualify, which in the table is
            // MyDaldario. The dialog is skipped when the observer reports the agreement as
            // accepted, so it appears only after a decline.
            if (!_supportedAgreementsForAccept[agreement].DeclineConfirmationState.HasValue || _observer.IsAgreementAccepted(agreement))
            {
                return false;
            }

            SwitchToAgreementDeclineConfirmation(agreement);
            return true;
        }

        /// <summary>
        /// Precondition: the agreement must have a decline confirmation state. Back is allowed, so
        /// the user can return to the accept page and change the choice.
        /// </summary>
        protected void SwitchToAgreementDeclineConfirmation(AgreementType agreement) =>
            Switch(GetStateForAgreementDeclineConfirmation(agreement), () => _observer.OnAgreementDeclineConfirmation(agreement), true, false);

        /// <summary>
        /// The descriptor chooses the observer callback. Agreements that can be declined use
        /// OnAgreementForAccept, while Dpdp and Eula use OnAgreementForAcceptOnly.
        /// </summary>
        protected void SwitchToAgreementForAccept(AgreementType agreement, bool canBack)
        {
            AgreementForAcceptDescriptor agreementForAcceptDescriptor = _supportedAgreementsForAccept[agreement];
            Switch(agreementForAcceptDescriptor.State, () =>
            {
                if (agreementForAcceptDescriptor.CanBeDeclined)
                {
                    _observer.OnAgreementForAccept(agreement);
                }
                else
                {
                    _observer.OnAgreementForAcceptOnly(agreement);
                }
            }, canBack, false);
        }

        protected void SwitchToAgreementsForAccept() => Switch(TfuState.AgreementsForAccept, _observer.OnAgreementsForAccept, false, false);

        protected void SwitchToAgreementForRead(AgreementType agreement, bool canBack)
        {
            TfuState state = _supportedAgreementsForRead[agreement];
            Switch(state, () => _observer.OnAgreementForRead(agreement), canBack, false);
        }

        protected void SwitchToAgreementsForRead(bool canBack) => Switch(TfuState.AgreementsForRead, _observer.OnAgreementsForRead, canBack, false);

        /// <summary>
        /// The history is pushed for every forward switch, even when the new state disallows Back.
        /// The new state is stored before the action runs, so observer callbacks already see the
        /// new CurrentState.
        /// </summary>
        protected void Switch(TfuState newState, Action action, bool canBack, bool isBackSwitch = false)
        {
            if (!isBackSwitch)
            {
                Trace.TraceInformation($"Add state {CurrentState} to history");

                _statesHistory.Push(_currentState);
            }

            SetCurrentState(new State(newState, canBack, action));

            action();
        }

        private static AgreementType[] GetAgreementsForAccept(IReadOnlyList<AgreementType> agreementsFromBl, AgreementsManager agreementsManager)
        {
            // Every non-Eula agreement passes. Eula passes only when the main Eula still needs
            // acceptance.
            var agreementsForAccept = agreementsFromBl
                                      .Where(a => a != AgreementType.Eula || IsMainEulaChangedAndNeedAcceptance(agreementsManager))
                                      .ToArray();
            Trace.TraceInformation($"Agreements for accept: {string.Join(", ", agreementsForAccept)}");

            // The check runs before ordering because OrderAgreementsForAccept uses the descriptor
            // dictionary indexer for each agreement.
            CheckNoUnsupportedAgreementsForAccept(agreementsForAccept);

            agreementsForAccept = OrderAgreementsForAccept(agreementsForAccept);

            Trace.TraceInformation($"Agreements for accept ordered: {string.Join(", ", agreementsForAccept)}");
            return agreementsForAccept;
        }

        private static void CheckNoUnsupportedAgreementsForAccept(IReadOnlyList<AgreementType> agreementsForAccept)
        {
            if (agreementsForAccept.Any())
            {
                var unsupportedAgreements = agreementsForAccept.Except(_supportedAgreementsForAccept.Keys).ToList();
                var isValid = !unsupportedAgreements.Any();
                Guard.Assert(isValid, $"Unsupported agreements: {string.Join(", ", unsupportedAgreements)}");
            }
        }

        private static AgreementType[] OrderAgreementsForAccept(IReadOnlyList<AgreementType> agreements)
        {
            // Sorted by the table's Order. For example, Eula, Dpdp, Marketing with orders 1, 0, 4
            // becomes Dpdp, Eula, Marketing.
            return agreements.OrderBy(x => _supportedAgreementsForAccept[x].Order).ToArray();
        }

        private AgreementType GetCurrentAgreementForAccept()
        {
            var result = TryGetAgreementForAccept(CurrentState, out var currentAgreement);
            // Callers use this only from accept states or the decline confirmation state, all of
            // which are keys of the reverse lookup.
            Guard.Assert(result, $"{CurrentState} isn't state with agreement for accept");
            return currentAgreement;
        }

        private static bool TryGetAgreementForAccept(TfuState state, out AgreementType agreement) =>
            _supportedAgreementsForAcceptByState.TryGetValue(state, out agreement);

        private TfuState GetStateForAgreementDeclineConfirmation(AgreementType agreement) => _supportedAgreementsForAccept[agreement].DeclineConfirmationState!.Value;

        private void SetCurrentState(State state)
        {
            // Skips the log and the assignment when the same State instance is passed again.
            if (ReferenceEquals(_currentState, state))
            {
                return;
            }

            Trace.TraceInformation($"Switch state from {_currentState.TfuState} to {state.TfuState}");

            _currentState = state;
        }

        /// <summary>
        /// Funnel membership is decided by whether the agreement is in the before-welcome list, so
        /// any agreement outside it counts as after welcome.
        /// </summary>
        private bool IsAcceptingBeforeWelcome(AgreementType agreement) => _agreementsForAcceptBeforeWelcome.Contains(agreement);

        private bool TryGetNextAgreementForAcceptBeforeWelcome(AgreementType currentAgreement, out AgreementType nextAgreement) =>
            TryGetNextAgreement(_agreementsForAcceptBeforeWelcome, currentAgreement, out nextAgreement);

        private bool TryGetNextAgreementForAcceptAfterWelcome(AgreementType currentAgreement, out AgreementType nextAgreement) =>
            TryGetNextAgreement(_agreementsForAcceptAfterWelcome, currentAgreement, out nextAgreement);

        private static bool TryGetNextAgreement(IReadOnlyList<AgreementType> agreements, AgreementType currentAgreement, out AgreementType nextAgreement)
        {
            // Casting to nullable lets a missing next element be null rather than the enum's
            // default value. With [Dpdp, Marketing], Dpdp gives Marketing, and Marketing gives
            // null and false. An agreement not in the list also gives false, because SkipWhile
            // consumes everything.
            var next = agreements.Cast<AgreementType?>().SkipWhile(x => x != currentAgreement).Skip(1).FirstOrDefault();
            nextAgreement = next.HasValue ? next.Value : default;
            return next.HasValue;
        }

        /// <summary>
        /// By default the wizard ends by switching to Finished. Subclasses can add a final page
        /// instead.
        /// </summary>
        protected virtual void SwitchToLastState() => Finish();
    }
}
