/*
 * Pairs a notifier interface, whose methods the backend calls, with a subscription interface that
 * exposes events for the UI to observe. This is done for confirmation dialogs, the main window and
 * model changes. In the confirmation and model pairs each method has an event of the same name,
 * and the window pair maps Hide, Show and Close to HideEvent, ShowEvent and CloseEvent. That
 * one-to-one match lets a single class implement both sides and raise the matching event when a
 * method is called. Confirmation events carry BackendConfirmationEventArgs, model events carry the
 * typed payload, and window events carry none.
 */
using System;

namespace NorveVia.Setup.UI.Services.BackendEvents
{
    /// <summary>
    /// Handler type for all ten confirmation events; the payload type is
    /// BackendConfirmationEventArgs.
    /// </summary>
    public delegate void BackendConfirmationEventHandler(object sender, BackendConfirmationEventArgs eventArgs);

    /// <summary>
    /// Each method reports, through its bool, whether a given confirmation is now open; there are
    /// ten, matching the ten events of the subscription interface below.
    /// </summary>
    public interface INotifyBackendConfirmationAction
    {
        void WaitForLogsCollectingConfirmationStateChanged(bool isOpened);
        void MainWindowCloseInstallConfirmationStateChanged(bool isOpened);
        void MainWindowCloseUninstallConfirmationStateChanged(bool isOpened);
        void IncompatibleSoftKeepConfirmationStateChanged(bool isOpened);
        void IncompatibleSoftMustRemoveConfirmationStateChanged(bool isOpened);
        void IncompatibleSoftwareDeleteErrorConfirmationStateChanged(bool isChanged);
        void WaitForRollbackConfirmationStateChanged(bool isOpened);
        void WillStayUnprotectedConfirmationStateChanged(bool isOpened);
        void NeedInstallRootCertConfirmationStateChanged(bool isOpened);
        void CancelSaveReserveCodeConfirmationStateChanged(bool isOpened);
    }

    public interface INotifyBackendConfirmationActionSubscription
    {
        event BackendConfirmationEventHandler WaitForLogsCollectingConfirmationStateChanged;
        event BackendConfirmationEventHandler MainWindowCloseInstallConfirmationStateChanged;
        event BackendConfirmationEventHandler MainWindowCloseUninstallConfirmationStateChanged;
        event BackendConfirmationEventHandler IncompatibleSoftKeepConfirmationStateChanged;
        event BackendConfirmationEventHandler IncompatibleSoftMustRemoveConfirmationStateChanged;
        event BackendConfirmationEventHandler IncompatibleSoftwareDeleteErrorConfirmationStateChanged;
        event BackendConfirmationEventHandler WaitForRollbackConfirmationStateChanged;
        event BackendConfirmationEventHandler WillStayUnprotectedConfirmationStateChanged;
        event BackendConfirmationEventHandler NeedInstallRootCertConfirmationStateChanged;
        event BackendConfirmationEventHandler CancelSaveReserveCodeConfirmationStateChanged;
    }

    /// <summary>
    /// Window commands take no arguments, so the subscription side can only signal which command
    /// happened.
    /// </summary>
    public interface INotifyBackendMainWindowAction
    {
        void Hide();
        void Show();
        void Close();
    }

    public interface INotifyBackendMainWindowActionSubscription
    {
        /// <summary>
        /// Plain EventHandler events, so subscribers receive no data beyond the sender.
        /// </summary>
        event EventHandler HideEvent;
        event EventHandler ShowEvent;
        event EventHandler CloseEvent;
    }

    public interface INotifyBackendModelChanged
    {
        /// <summary>
        /// Progress arrives as an unsigned value, so it can never be negative; this code fixes no
        /// upper bound.
        /// </summary>
        void InstallProgressChanged(uint progress);
        /// <summary>
        /// The product is identified only by its string id, which the matching event passes on
        /// unchanged as DataEventHandler&lt;string&gt;.
        /// </summary>
        void IncompatibleProductRemoveModeChangedToManual(string productId);
        void IncompatibleProductRemoved(string productId);
    }

    public interface INotifyBackendModelChangedSubscription
    {
        /// <summary>
        /// Event payload types mirror the notifier parameters: uint for progress and string product
        /// ids for the two incompatible-product events.
        /// </summary>
        event NorveVia.UI.Core.Events.DataEventHandler<uint> InstallProgressChanged;
        event NorveVia.UI.Core.Events.DataEventHandler<string> IncompatibleProductRemoveModeChangedToManual;
        event NorveVia.UI.Core.Events.DataEventHandler<string> IncompatibleProductRemoved;
    }
}
