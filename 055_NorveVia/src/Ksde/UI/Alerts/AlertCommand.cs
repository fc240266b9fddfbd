/*
 * Builds a navigation command that runs the given action and then marks the alert context as
 * decided; without an isExternal delegate, the command passes one that always returns false.
 */
using System;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Alerts
{
    public sealed class AlertCommand : NavigateCommand
    {
        public AlertCommand(AlertContext alertContext, Action executeMethod)
            : this(alertContext, executeMethod, () => false)
        {
        }

        public AlertCommand(AlertContext alertContext, Action executeMethod, Func<bool> isExternal)
            : base(() =>
            {
                executeMethod();
                alertContext.TrySetDecided();
            }, isExternal)
        {
            // The guards run after the base call, but the lambda reads the arguments only when the
            // command executes.
            Guard.ArgumentIsNotNull(alertContext, nameof(alertContext));
            Guard.ArgumentIsNotNull(executeMethod, nameof(executeMethod));
            Guard.ArgumentIsNotNull(isExternal, nameof(isExternal));
        }
    }
}
