/*
 * Drives the main window's modal dialogs from backend confirmation events. Each of three dialog
 * kinds has an interaction request and a state-changed subscription. On the UI thread, an opened
 * event raises the dialog and a closed event handles it. Dialogs report the user's choice back
 * through IActionCallback, tagged with the page id from the event. Closing the window never closes
 * it directly. The closing command cancels the WPF close and sends a Close action to the backend
 * instead. A print command is enabled only for non-blank text.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

using NorveVia.Setup.UI.Services;
using NorveVia.Setup.UI.Services.BackendEvents;
using NorveVia.Setup.UI.Services.Printing;

using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Setup.UI.Shell.MainWindow.ViewModel
{
    public class MainWindowsViewModel : BaseViewModel
    {
        // ========== события от сетапа ==========

        public InteractionRequest<MainWindowCloseConfirmationViewModel>
            CancelConfirmation { get; }

        /// <summary>
        /// A plain confirmation with no view model of its own. Its Raise callback submits "Close"
        /// for the page that opened it.
        /// </summary>
        public ConfirmationRequest
            WaitForRollbackConfirmation { get; }

        public InteractionRequest<NeedInstallRootCertConfirmationViewModel>
            NeedInstallRootCertConfirmation { get; }

        // ========== команды ==========

        public ICommand OnWindowClosingCommand { get; }
        public ICommand PrintCommand { get; }

        //================================================

        public MainWindowsViewModel(
            IActionCallback callback,
            INotifyBackendConfirmationActionSubscription confirmationNotifier,

            IDocumentPrinter documentPrinter)
        {
            Guard.ArgumentIsNotNull(callback, null, nameof(callback));
            Guard.ArgumentIsNotNull(confirmationNotifier, null, nameof(confirmationNotifier));
            // The printer is checked but not stored; it is only used to build PrintCommand below.
            Guard.ArgumentIsNotNull(documentPrinter, null, nameof(documentPrinter));

            _callback = callback;
            _confirmationNotifier = confirmationNotifier;

            // создаем запросы подтверждений

            CancelConfirmation = new InteractionRequest<MainWindowCloseConfirmationViewModel>();

            // Install and uninstall close events share the single CancelConfirmation dialog and
            // differ only by the isUninstalling flag given to its view model.
            _confirmationNotifier.MainWindowCloseInstallConfirmationStateChanged +=
                OnMainWindowCloseInstallConfirmationStateChanged;

            _confirmationNotifier.MainWindowCloseUninstallConfirmationStateChanged +=
                OnMainWindowCloseUninstallConfirmationStateChanged;

            WaitForRollbackConfirmation = new ConfirmationRequest();
            _confirmationNotifier.WaitForRollbackConfirmationStateChanged += OnWaitForRollbackConfirmationStateChanged;

            NeedInstallRootCertConfirmation = new InteractionRequest<NeedInstallRootCertConfirmationViewModel>();
            _confirmationNotifier.NeedInstallRootCertConfirmationStateChanged += OnNeedInstallRootCertConfirmationStateChanged;

            OnWindowClosingCommand = new DelegateCommand<CancelEventArgs>(OnWindowClosing);
            // The can-execute check disables printing for null, "" or "   ". Text such as "abc"
            // enables it and is passed to Print.
            PrintCommand = new DelegateCommand<string>(documentPrinter.Print, text => !string.IsNullOrWhiteSpace(text));
        }

        //================================================

        private void OnWaitForRollbackConfirmationStateChanged(object sender, BackendConfirmationEventArgs args)
        {
            // The interaction request is only read or raised on the UI thread. The backend thread
            // waits until the dialog state has been updated.
            Executers.InUiSync(() =>
            {
                if (args.IsOpened)
                {
                    ShowWaitForRollbackConfirmation(args.PageId);
                }
                else
                {
                    CloseWaitForRollbackConfirmation();
                }
            });
        }

        private void ShowWaitForRollbackConfirmation(string pageId)
        {
            // A second open event while the dialog is already showing is ignored, so the first
            // event's page id stays in its callback.
            if (WaitForRollbackConfirmation.IsRaised)
            {
                return;
            }

            // The callback captures this event's page id, so the Close action is sent for the page
            // that asked for the dialog.
            WaitForRollbackConfirmation.Raise(() => _callback.SubmitAction(pageId, "Close"));
        }

        private void CloseWaitForRollbackConfirmation()
        {
            // A close event when nothing is showing does nothing.
            if (!WaitForRollbackConfirmation.IsRaised)
            {
                return;
            }

            // Handling the interaction object dismisses the dialog from code, without any user
            // input.
            WaitForRollbackConfirmation.InteractionObject.Handle();
        }

        //================================================

        private void OnMainWindowCloseInstallConfirmationStateChanged(object sender, BackendConfirmationEventArgs args)
        {
            // Install and uninstall share one path; only the mode flag differs.
            OnMainWindowCloseConfirmationStateChanged(args, isUninstalling: false);
        }

        private void OnMainWindowCloseUninstallConfirmationStateChanged(object sender, BackendConfirmationEventArgs args)
        {
            OnMainWindowCloseConfirmationStateChanged(args, isUninstalling: true);
        }

        private void OnMainWindowCloseConfirmationStateChanged(BackendConfirmationEventArgs args, bool isUninstalling)
        {
            Executers.InUiSync(() =>
            {
                if (args.IsOpened)
                {
                    ShowMainWindowCloseConfirmation(args.PageId, isUninstalling);
                }
                else
                {
                    CloseMainWindowCloseConfirmation();
                }
            });
        }

        private void ShowMainWindowCloseConfirmation(string pageId, bool isUninstalling)
        {
            // Repeated open events keep the dialog already on screen, along with its original page
            // id and mode.
            if (CancelConfirmation.IsRaised)
            {
                return;
            }

            // A new view model is built for each showing, carrying the callback, the page id and
            // the install or uninstall mode.
            var confirmationVm = new MainWindowCloseConfirmationViewModel(_callback, pageId, isUninstalling);
            CancelConfirmation.Raise(confirmationVm);
        }

        private void CloseMainWindowCloseConfirmation()
        {
            if (!CancelConfirmation.IsRaised)
            {
                return;
            }

            CancelConfirmation.InteractionObject.Handle();
        }

        //================================================

        private void OnNeedInstallRootCertConfirmationStateChanged(object sender, BackendConfirmationEventArgs args)
        {
            // Unlike the other two dialogs, this one always closes first. An open event therefore
            // replaces any dialog still on screen with one built from the new certificate data,
            // and a closed event just leaves it closed.
            Executers.InUiSync(() =>
            {
                // close should be called for safety,
                // if user does not close this confirmation
                CloseNeedInstallRootCertConfirmation();

                // The five certificate fields are read from the event's page model by key and cast
                // to string. A value of another type fails the cast inside this UI-thread
                // delegate, and the dialog is not shown.
                if (args.IsOpened)
                {
                    // read certificate info
                    var certInfo = new CertificateInformation(
                                        (string)args.PageModel[WpfModelDataId.RequiredRootCertSubject],
                                        (string)args.PageModel[WpfModelDataId.RequiredRootCertValidFrom],
                                        (string)args.PageModel[WpfModelDataId.RequiredRootCertValidUntil],
                                        (string)args.PageModel[WpfModelDataId.RequiredRootCertThumbprint],
                                        (string)args.PageModel[WpfModelDataId.RequiredRootCertSN]);
                    // By this point any earlier dialog has been handled, so the IsRaised check in
                    // the show method normally lets the new one through.
                    ShowNeedInstallRootCertConfirmation(args.PageId, certInfo);
                }
            });
        }

        private void ShowNeedInstallRootCertConfirmation(string pageId, CertificateInformation certInfo)
        {
            if (NeedInstallRootCertConfirmation.IsRaised)
            {
                return;
            }
            NeedInstallRootCertConfirmation.Raise(new NeedInstallRootCertConfirmationViewModel(_callback, pageId, certInfo));
        }

        private void CloseNeedInstallRootCertConfirmation()
        {
            if (!NeedInstallRootCertConfirmation.IsRaised)
            {
                return;
            }
            NeedInstallRootCertConfirmation.InteractionObject.Handle();
        }

        //================================================

        private void OnWindowClosing(CancelEventArgs e)
        {
            // Cancelling keeps the window open. The backend receives a Close action under the
            // fixed page id "WpfWindow" rather than a page's own id.
            e.Cancel = true;
            _callback.SubmitAction("WpfWindow", "Close");
        }

        //================================================

        private readonly IActionCallback _callback;
        private readonly INotifyBackendConfirmationActionSubscription _confirmationNotifier;
    }
}
