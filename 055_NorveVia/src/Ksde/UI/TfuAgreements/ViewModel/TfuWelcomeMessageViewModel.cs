/*
 * Backs the welcome message shown after an update. Its two commands both open the TFU agreements
 * window and pass the base class's OnWindowClosedAction as the callback. Only the show agreements
 * command also sets CloseWindowFlag.
 */
using System.Windows.Input;
using JetBrains.Annotations;
using NorveVia.Ksde.UI.EULA;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.TfuAgreements.Service;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Ksde.UI.TfuAgreements.ViewModel
{
    public sealed class TfuWelcomeMessageViewModel : EulaBlockingWindowViewModelBase
    {
        public TfuWelcomeMessageViewModel(
            ViewLauncher viewLauncher,
            SilentUpdateService tfuService)
        {
            Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));
            Guard.ArgumentIsNotNull(tfuService, nameof(tfuService));

            ShowAgreementsCommand = new DelegateCommand(
                () =>
                {
                    Tracer.TraceInformation("Close TFU welcome message show tfu wizard");
                    
                    // The flag is set before the agreements window is launched, so bindings see it
                    // before that window opens.
                    CloseWindowFlag = true;
                    viewLauncher.ShowTfuAgreementsWindow(OnWindowClosedAction); 
                });

            CloseCommand = new DelegateCommand(
                () =>
                {
                    Tracer.TraceInformation("Close TFU welcome message show tfu wizard");
                    // Opens the same window with the same callback but leaves CloseWindowFlag
                    // unchanged, and logs the same message as the other command.
                    viewLauncher.ShowTfuAgreementsWindow(OnWindowClosedAction);
                });
        }

        public ICommand CloseCommand { get; }

        public ICommand ShowAgreementsCommand { get; }

        public bool CloseWindowFlag {
            get => _closeWindowFlag;
            // Assignment goes through SetProperty rather than writing the field directly, so
            // bindings can be notified of the change.
            set => SetProperty(ref _closeWindowFlag, value);
        }

        private bool _closeWindowFlag;
    }
}
