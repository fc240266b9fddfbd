/*
 * Backs the view shown when a code activation request finishes, exposing result state and commands
 * to bind to. The constructor checks its three services and passes them to the command setup,
 * where the lambdas capture them, so no fields hold them. ResultCode and AnotherUserMaskedEmail
 * are set from outside, and the two read-only flags are computed from them on every read.
 */
using System.Windows.Input;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Ksde.UI.Activation.ViewModel
{
    public sealed class ActivationCompleteRequestViewModel : ConfirmationObject
    {
        /// <summary>
        /// Starts empty rather than null, so IsOtherAccountAllowed stays false until a masked
        /// address is assigned.
        /// </summary>
        public string AnotherUserMaskedEmail { get; set; } = "";

        public ActivationCompleteRequestViewModel(ViewLauncher viewLauncher, ProductUrlProvider productUrlProvider, GuiBlockingChecker guiBlockingChecker)
        {
            Guard.ArgumentIsNotNull(viewLauncher, null, "viewLauncher");
            Guard.ArgumentIsNotNull(productUrlProvider, null, "productUrlProvider");
            Guard.ArgumentIsNotNull(guiBlockingChecker, null, "guiBlockingChecker");
            // Runs only after all three guards pass, so every service a command captures is
            // non-null when it fires.
            InitializeCommands(viewLauncher, productUrlProvider, guiBlockingChecker);
        }

        public bool IsOtherAccountAllowed
        {
            get
            {
                return !string.IsNullOrEmpty(AnotherUserMaskedEmail);
            }
        }

        public bool IsActivationSuccessful
        {
            get
            {
                // Any other result code makes this false, which turns ConfirmationCommand into a
                // no-op.
                return ResultCode == CodeActivationResult.Success;
            }
        }

        public CodeActivationResult ResultCode { get; set; }

        public ICommand CancelCommand { get; private set; }

        public ICommand SignIntoOtherAccountCommand { get; private set; }

        public ICommand ConfirmationCommand { get; private set; }

        public ICommand ShowHelpCommand { get; private set; }

        public ICommand ShowPortalCommand { get; private set; }

        private void InitializeCommands(ViewLauncher viewLauncher, ProductUrlProvider productUrlProvider, GuiBlockingChecker guiBlockingChecker)
        {
            CancelCommand = new DelegateCommand(Handle);
            SignIntoOtherAccountCommand = new DelegateCommand(viewLauncher.ShowLicense);
            ConfirmationCommand = new DelegateCommand(delegate
            {
                // Interruptions resume before the main window opens, and only on success.
                if (IsActivationSuccessful)
                {
                    guiBlockingChecker.ResumeInterruptions();
                    viewLauncher.ShowMainWindow();
                }
            });
            ShowHelpCommand = new NavigateExternalCommand(delegate
            {
                HelpProvider.ShowHelpTopic(HelpProvider.HelpInfo.GetTopicId("CodeActivation"));
            });
            ShowPortalCommand = new NavigateExternalCommand(delegate
            {
                // The link lookup gets an empty string as its argument, and the browser launch is
                // not awaited here.
                WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.GetLicenseOnPortalLink(""));
            });
        }
    }
}
