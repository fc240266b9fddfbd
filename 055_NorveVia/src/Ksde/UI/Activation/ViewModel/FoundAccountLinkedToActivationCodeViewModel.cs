/*
 * Serves the case where an activation code turns out to be linked to an account. It copies the
 * account name and an owner flag from the event arguments, then builds three commands that hand
 * control to the view launcher, the code activation service or the logout service. Each command
 * reads eventArgs.IsLoginFinished when it runs, not when it is built, so the path follows the
 * flag's value at the moment of the click.
 */
using System;
using System.Windows.Input;
using NorveVia.Ksde.UI.MainWindow.ViewModel;
using NorveVia.Ksde.UI.Services.Activation;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Ksde.UI.Activation.ViewModel
{
    public sealed class FoundAccountLinkedToActivationCodeViewModel : InteractionObject
    {
        public FoundAccountLinkedToActivationCodeViewModel(
            ViewLauncher viewLauncher,
            CodeActivationService codeActivationService,
            UcpLogoutWizardService ucpLogoutWizardService,
            GuiBlockingChecker guiBlockingChecker,
            ActivationCodeAlreadyLinkedToAccountEventArgs eventArgs)
        {
            // Each dependency is checked before any command lambda captures it.
            Guard.ArgumentIsNotNull(viewLauncher);
            Guard.ArgumentIsNotNull(codeActivationService);
            Guard.ArgumentIsNotNull(ucpLogoutWizardService);
            Guard.ArgumentIsNotNull(eventArgs);
            Guard.ArgumentIsNotNull(guiBlockingChecker);

            Login = eventArgs.AccountName;

            IsExistsOwnerLicenseActivationCode = eventArgs.IsExistsOwnerLicenseActivationCode;

            ProceedWithActivationCommand = new DelegateCommand(() =>
            {
                // If login has already finished, proceeding only resumes interruptions and shows
                // the main window, and the activation context is not used on this path.
                if (eventArgs.IsLoginFinished)
                {
                    guiBlockingChecker.ResumeInterruptions();
                    viewLauncher.ShowMainWindow();
                }
                else
                {
                    // Only the unfinished-login path needs the activation context, so it is
                    // checked here instead of in the constructor.
                    Guard.IsNotNull(eventArgs.ActivationContext);
                    codeActivationService.ProceedLoginByActivationCode(eventArgs.ActivationContext);
                }
            });

            // The method group binds to the codeActivationService instance captured at
            // construction.
            ChangeAccountCommand = new DelegateCommand(codeActivationService.ChangeToAnotherAccount);

            CancelActivationCommand = new DelegateCommand(() =>
            {
                if (eventArgs.IsLoginFinished)
                {
                    // Logout runs only after a finished login; cancelling the code login follows
                    // in both cases.
                    ucpLogoutWizardService.Logout();
                }
                codeActivationService.CancelLoginByActivationCode();
            });
        }

        public string Login { get; }

        public bool IsExistsOwnerLicenseActivationCode { get; }

        /// <summary>
        /// A null or empty account name means the other account is not known.
        /// </summary>
        public bool IsKnownOtherAccount => !string.IsNullOrEmpty(Login);

        public ICommand ProceedWithActivationCommand { get; }

        public ICommand ChangeAccountCommand { get; }

        public ICommand CancelActivationCommand { get; }
    }
}
