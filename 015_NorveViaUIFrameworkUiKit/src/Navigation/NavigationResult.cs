/*
 * Immutable result of a navigation request, holding the outcome, the region view involved and an
 * optional exception; IsSuccess is true only for the Success outcome.
 */
using System;

namespace NorveVia.UI.Framework.UiKit.Navigation
{
    public sealed class NavigationResult
    {
        internal NavigationResult(
            NavigationOutcome outcome,
            RegionView view,
            Exception error = default)
        {
            Outcome = outcome;
            View = view;
            Error = error;
        }

        public NavigationOutcome Outcome { get; }

        public RegionView View { get; }

        public Exception Error { get; }

        public bool IsSuccess => Outcome == NavigationOutcome.Success;
    }
}
