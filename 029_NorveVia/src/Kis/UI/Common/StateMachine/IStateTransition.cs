/*
 * Describes one transition: from PreviousStateID on EventID to NextStateID, with a guard predicate
 * and an entry action.
 */
namespace NorveVia.Kis.UI.Common.StateMachine
{
    using System;

    public interface IStateTransition<TEventID, TStateID>
    {
        TStateID PreviousStateID { get; }

        TEventID EventID { get; }

        TStateID NextStateID { get; }

        Action EnterAction { get; }

        Func<Boolean> TransitionGuard { get; }
    }
}
