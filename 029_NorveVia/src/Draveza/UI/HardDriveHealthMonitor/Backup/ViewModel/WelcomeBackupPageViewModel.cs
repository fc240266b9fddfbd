/*
 * Welcome page view model whose Confirm command runs the caller's action to advance to the next
 * step.
 */
using System;
using System.Windows.Input;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.HardDriveHealthMonitor.Backup.ViewModel
{
    public sealed class WelcomeBackupPageViewModel: BaseViewModel
    {
        public WelcomeBackupPageViewModel(Action nextAction)
        {
            Guard.ArgumentIsNotNull(nextAction, null, nameof(nextAction));

            // The command wraps the supplied action directly, so pressing Confirm invokes exactly
            // that delegate.
            Confirm = new DelegateCommand(nextAction);
        }

         public ICommand Confirm { get; private set; }
    }
}
