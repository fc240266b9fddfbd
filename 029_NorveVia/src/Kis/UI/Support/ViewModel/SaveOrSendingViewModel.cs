/*
 * View model for a save or send operation that starts it in the constructor and then follows the
 * service's SendingContextChanged events. Each event is marshalled to the UI thread, which copies
 * progress and result and maps the sending state to Sending, Done or Error. Cancel and Close both
 * detach the handler, and Cancel also stops the service. Retry is enabled only when the service's
 * current sending state is finished, and it restarts the operation through the same callback the
 * constructor used.
 */
using System;
using System.Windows.Input;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.ErrorReporting;

namespace NorveVia.Kis.UI.Support.ViewModel
{
    /// <summary>
    /// ViewModel диалога сохранения или отправки в беты
    /// </summary>
    public sealed class SaveOrSendingViewModel : BaseViewModel
    {
        private readonly DelegateCommand _retryCommand;
        private readonly BetaFeedbackReportingService _service;

        public SaveOrSendingViewModel(BetaFeedbackReportingService service, Action beginSaveOrSending, bool isSaveOperation)
        {
            Guard.ArgumentIsNotNull(service);
            Guard.ArgumentIsNotNull(beginSaveOrSending);

            _service = service;
            // The subscription stays until Cancel or Close runs, and only those commands remove
            // it.
            _service.SendingContextChanged += SendingContextChanged;

            // Cancel stops the service first and then unsubscribes, so no later context update
            // changes this view model's state.
            CancelCommand = new DelegateCommand(() =>
            {
                _service.Cancel();
                _service.SendingContextChanged -= SendingContextChanged;
            });

            CloseCommand = new DelegateCommand(() =>
                                                   _service.SendingContextChanged -= SendingContextChanged);

            // The can-execute check reads the service's live context, and its result is refreshed
            // by the RaiseCanExecuteChanged call in the change handler.
            RetryCommand = _retryCommand = new DelegateCommand(
                () =>
                {
                    State = SaveOrSendingState.Sending;
                    beginSaveOrSending();
                },
                () => _service.SendingContext.SendingState.IsFinished());

            IsSaveOperation = isSaveOperation;
            // The state is set to Sending before the callback starts, so the view shows progress
            // from the very first binding.
            State = SaveOrSendingState.Sending;
            beginSaveOrSending();
        }

        public ICommand CancelCommand { get; }

        public ICommand CloseCommand { get; }

        public ICommand RetryCommand { get; }

        /// <summary>
        /// Состояние отправки/сохранения
        /// </summary>
        public SaveOrSendingState State { get; private set; }

        /// <summary>
        /// Код ошибки
        /// </summary>
        public NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.SendingReportError ErrorCode { get; private set; }

        /// <summary>
        /// Прогресс отправки/сохранения
        /// </summary>
        public double Progress { get; private set; }

        /// <summary>
        /// True - операция сохранения, false - отправка в беты
        /// </summary>
        public bool IsSaveOperation { get; }

        /// <summary>
        /// Runs the update synchronously on the UI thread, because the bound properties and the
        /// command's can-execute are read there.
        /// </summary>
        private void SendingContextChanged(SendingContext context)
        {
            Executers.InUiSync(() =>
            {
                Progress = context.Progress;
                ErrorCode = context.Result;

                // A state that is neither in progress nor finished leaves State unchanged, though
                // Progress and ErrorCode are still updated.
                if (context.SendingState.IsInProgress())
                {
                    State = SaveOrSendingState.Sending;
                }
                else if (context.SendingState.IsFinished())
                {
                    // Successful and NothingToSend are the only finished results treated as Done;
                    // every other result is shown as Error.
                    if (context.Result is SendingReportError.Successful or SendingReportError.NothingToSend)
                    {
                        State = SaveOrSendingState.Done;
                    }
                    else
                    {
                        State = SaveOrSendingState.Error;
                    }
                }
                // The auto-properties do not raise notifications themselves, so all three are
                // raised here after every update.
                RaisePropertyChanged(nameof(Progress));
                RaisePropertyChanged(nameof(ErrorCode));
                RaisePropertyChanged(nameof(State));
                // Re-evaluates Retry, which becomes available once the state is finished.
                _retryCommand.RaiseCanExecuteChanged(); 
            });
        }
    }
}
