/*
 * Lets callers attach an action that runs only when a navigation ends as Confirmed, receiving the
 * result argument cast to the expected type; other results are ignored.
 */
using System;
using NorveVia.Kis.UI.Services.Navigation;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Services.Navigation
{
    public static class NavigationContinuationExtensions
    {
        public static void OnConfirmed(this INavigationContinuation continuation, Action<object> onConfirm) =>
            OnConfirmed<object>(continuation, onConfirm);

        public static void OnConfirmed<TArg>(this INavigationContinuation continuation, Action<TArg> onConfirm)
        {
            continuation.ArgumentIsNotNull();
            onConfirm.ArgumentIsNotNull();

            continuation.Continue((nr, arg) =>
            {
                if (nr == NavigationResult.Confirmed)
                {
                    if (arg is not null)
                    {
                        // A non-null argument of the wrong type is rejected by the guard before
                        // the cast could throw.
                        arg.ArgumentIsInstanceOfType<TArg>($"Argument has unexpected type {arg.GetType()} instead of {nameof(TArg)}");

                        onConfirm((TArg)arg);
                    }
                    else
                    {
                        // A null argument gives default(TArg): null for reference types and
                        // zero-like for value types.
                        onConfirm(default);
                    }
                }
            });
        }
    }
}
