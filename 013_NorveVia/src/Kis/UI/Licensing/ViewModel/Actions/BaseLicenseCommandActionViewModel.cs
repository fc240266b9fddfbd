/*
 * Base for license actions that run a LicenseCommands operation. Its command calls the subclass's
 * LicenseAction with the scenario holder and the commands, and is enabled only while no license
 * action is running.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Services;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Licensing.ViewModel.Actions
{
    [UiEventStatistics]
    public abstract class BaseLicenseCommandActionViewModel : BaseLicenseActionViewModel
    {
        private readonly DelegateCommand _command;

        protected BaseLicenseCommandActionViewModel(BL.Contracts.Account.Models.DetailedLicenseAction action, LicenseCommands licenseCommands, PurchaseScenarioHolder purchaseScenarioHolder)
            : base(action)
        {
            // The lambdas capture both parameters directly instead of storing them in fields.
            _command = new DelegateCommand(() => { LicenseAction(purchaseScenarioHolder, licenseCommands); }, () => !licenseCommands.IsActionRunning);

            // Re-queries the command's enabled state whenever the running flag changes, so the
            // button re-enables after an action finishes.
            licenseCommands.ActionRunningChanged += WeakEventHandler.Wrap<DataEventHandler<bool>>(LicenseCommandsActionRunningChanged, eh => licenseCommands.ActionRunningChanged -= LicenseCommandsActionRunningChanged);
        }

        private void LicenseCommandsActionRunningChanged(object? sender, DataEventArgs<bool> eventArgs)
        {
            _command.RaiseCanExecuteChanged();
        }

        [UiEventEnumProperty(nameof(Kis.BL.Contracts.Account.Models.DetailedLicenseAction.Type))]
        public override ICommand? Command => _command;

        protected abstract void LicenseAction(PurchaseScenarioHolder purchaseScenarioHolder, LicenseCommands licenseCommands);
    }
}
