/*
 * Carries what the agreement view needs from whoever opens it: the context it was opened from,
 * which decides how the view closes, and an optional callback to run after acceptance.
 */
using System;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.EULA.ViewModel
{
    public sealed class SmartProtectionViewModelParameters
    {
        public SmartProtectionViewModelParameters(Action onAccepted, NavigationContext context)
        {
            OnAccepted = Guard.EnsureArgumentIsNotNull(onAccepted, null, nameof(onAccepted));
            Context = context;
        }

        /// <summary>
        /// OnAccepted stays null here, so accepting runs no callback.
        /// </summary>
        public SmartProtectionViewModelParameters(NavigationContext context)
        {
            Context = context;
        }

        public Action OnAccepted { get; }

        public NavigationContext Context { get; }

        public enum NavigationContext
        {
            Startup,
            FromSettings
        }
    }
}
