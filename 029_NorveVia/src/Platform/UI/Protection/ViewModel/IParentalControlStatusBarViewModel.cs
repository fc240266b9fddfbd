/*
 * Declares what a parental control status bar exposes to bindings: a command that shows parental
 * control and whether accounts control is enabled.
 */
using System.Collections.Immutable;
using System.Windows.Input;
using NorveVia.Platform.BL;
using NorveVia.Platform.BL.Contracts;
using NorveVia.UI.Framework.Core;
using NorveVia.UI.Platform.Core;
using ViewModel;

namespace NorveVia.Platform.UI.Protection.ViewModel
{
    public interface IParentalControlStatusBarViewModel
    {
        ICommand ShowParentalControl { get; }
        bool IsAccountsControlEnabled { get; }
    }
}
