/*
 * One object plays two roles: the page being shown uses it to confirm or cancel, and the caller
 * that opened that page uses it to register continuations. Confirm and Cancel both run the stored
 * back action first, then invoke every registered continuation in the order it was added, passing
 * the result and the confirmed value (null on cancel).
 */
using System;
using System.Collections.Generic;

using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Services.Navigation
{
    internal class NavigationContext : INavigationConfirmation, INavigationContinuation
    {
        /// <summary>
        /// No-op back action used by the parameterless constructor, so GoBack can always call
        /// _backAction without a null check.
        /// </summary>
        private static readonly Action EmptyAction = () => { };
        private readonly List< Action< NavigationResult, object > > _continuations = new List<Action<NavigationResult, object>>();
        private readonly Action _backAction;

        public NavigationContext() : this( EmptyAction ) { }

        public NavigationContext( Action backAction )
        {
            Guard.ArgumentIsNotNull( backAction, (string) null, nameof( backAction ) );
            _backAction = backAction;
        }

        public void Continue( Action< NavigationResult, object > continuation )
        {
            Guard.ArgumentIsNotNull( continuation, (string) null, nameof( continuation ) );
            // The list is locked when it is added to and while it is enumerated, so an Add from
            // another thread waits until the continuations have finished running.
            lock ( _continuations )
            {
                _continuations.Add( continuation );
            }
        }

        public void Confirm( object obj ) => GoBack( NavigationResult.Confirmed, obj );

        public void Cancel() => GoBack( NavigationResult.Cancelled, null );

        /// <summary>
        /// The back action runs first, so continuations observe the navigation state that already
        /// holds the restored page.
        /// </summary>
        private void GoBack( NavigationResult result, object obj )
        {
            _backAction();
            lock ( _continuations )
            {
                foreach ( Action<NavigationResult, object> continuation in _continuations )
                {
                    continuation( result, obj );
                }
            }
        }
    }
}
