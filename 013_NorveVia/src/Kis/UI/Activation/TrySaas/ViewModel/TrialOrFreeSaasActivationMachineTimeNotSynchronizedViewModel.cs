/*
 * Builds the page shown when the local clock differs from the server clock. It offers retry and
 * support commands.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Activation.Common.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Activation.TrySaas.ViewModel
{
    public class TrialOrFreeSaasActivationMachineTimeNotSynchronizedViewModel : BaseTrialOrFreeSaasActivationViewModel<IRequestTierMachineTimeNotSynchronizedHandler>,
        IMachineTimeNotSynchronizedViewModel
    {
        /// <summary>
        /// Both times are read from the handler once, in the constructor. The page shows that
        /// snapshot; a retry does not refresh it.
        /// </summary>
        private readonly DateTime _serverTime;
        private readonly DateTime _localTime;

        public TrialOrFreeSaasActivationMachineTimeNotSynchronizedViewModel(
            IRequestTierMachineTimeNotSynchronizedHandler handler,
            ShellNavigationController navigationCommands) : base(handler)
        {
            Guard.ArgumentIsNotNull(navigationCommands, "navigationCommands");

            ShowSupportCommand = new DelegateCommand(() => navigationCommands.ShowSupport());
            // Retry is delegated to the native handler; this page has no retry logic of its own.
            RetryCommand = new DelegateCommand(() => handler.Retry());

            _serverTime = handler.GetServerTime();
            _localTime = handler.GetLocalTime();
        }

        public DateTime ServerTime => _serverTime;
        public DateTime LocalTime => _localTime;
        public ICommand ShowSupportCommand { get; private set; }
        public ICommand RetryCommand { get; private set; }
    }
}
