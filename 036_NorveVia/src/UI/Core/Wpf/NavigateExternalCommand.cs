/*
 * A NavigateCommand whose single-argument constructor passes an always-true function to the base.
 * The two-argument form passes the caller's predicate plus an always-true third argument.
 */
using System;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.UI.Core.Wpf
{
    public class NavigateExternalCommand: NavigateCommand
    {
        public NavigateExternalCommand(Action executeMethod)
            : base(executeMethod, () => true)
        {
        }

        public NavigateExternalCommand(Action executeMethod, Func<bool> canExecuteMethod)
            : base(executeMethod, canExecuteMethod, () => true)
        {
        }
    }
}
