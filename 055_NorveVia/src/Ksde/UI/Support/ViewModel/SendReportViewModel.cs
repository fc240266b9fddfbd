/*
 * Collects the user's choices for a support report (request number, whether to add system data,
 * which product files) and passes them to the error-reporting service, which either sends them to
 * support or saves them to a chosen path. The constructor resets a finished earlier run, takes the
 * service's current sending context and file list, and builds commands whose availability depends
 * on that context's state, the request number and HasDataToSend. Between OnNavigatedTo and
 * OnNavigatedFrom the view model listens to the service's context and file-list events. The
 * handlers switch to the UI thread, replace the held state and raise property and can-execute
 * notifications.
 */
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services.Support;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.UI.Core.Enums.Support;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.UiKit.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace NorveVia.Ksde.UI.Support.ViewModel
{
    /// <summary>
    /// Сущность, которая описывает цели отправки и поиск контактных данных.
    /// </summary>
    public class SendReportViewModel : NavigatableViewModel
    {
        /// <summary>
        /// Комманда отправки файлов в СПО.
        /// </summary>
        private readonly RelayCommand _sendFilesCommand;

        /// <summary>
        /// Комманда сохранения отчета в файл.
        /// </summary>
        private readonly RelayCommand _saveReportCommand;

        /// <summary>
        /// Контекст отправки ошибки.
        /// </summary>
        private SendingContext _sendingContext;

        /// <summary>
        /// Сервис отправки ошибки.
        /// </summary>
        private readonly ErrorReportingService _service;

        /// <summary>
        /// Номер обращения.
        /// </summary>
        private string _srfNumber = string.Empty;

        /// <summary>
        /// Включить данные о системе пользователя.
        /// </summary>
        private bool _shouldSendSystemInformation = true;

        /// <summary>
        /// Включить данные о продукте.
        /// </summary>
        private bool _shouldSendProductFiles = true;

        /// <summary>
        /// Конструктор по умолчанию.
        /// </summary>
        public SendReportViewModel(
            ErrorReportingService errorReportingService,
            ViewLauncher viewLauncher)
            : base(TraceComponents.Support)
        {
            Guard.ArgumentIsNotNull(viewLauncher);
            Guard.ArgumentIsNotNull(errorReportingService);

            _service = errorReportingService;
            // The reset is requested before the context is read, so the context kept below is the
            // one the service holds after any reset.
            _service.ResetIfFinished();
            _sendingContext = _service.SendingContext;
            // Both commands' can-execute checks dereference _sendingContext, so it must be
            // non-null from here on.
            Guard.IsNotNull(_sendingContext, "_sendingContext != null");

            // The file list is refreshed before it is read, so ProductFiles starts from the
            // refreshed list.
            _service.RefreshReportFiles();
            ProductFiles = _service.ReportFiles;

            OpenDataListCommand = new DelegateCommand(() => viewLauncher.ShowSupportFilesList());
            OpenPrivacyPolicyCommand = new DelegateCommand(() => viewLauncher.ShowSupportPrivacyPolicy());
            // Sending needs three things: no operation in progress, a request number that is not
            // blank, and HasDataToSend. For example, an SrfNumber of "   " keeps the command
            // disabled.
            _sendFilesCommand = new RelayCommand(SendFiles,
                () => !_sendingContext.SendingState.IsInProgress()
                        && !string.IsNullOrWhiteSpace(SrfNumber)
                        && HasDataToSend);
            SendFilesCommand = _sendFilesCommand;
            SaveReportInteractionRequest = new FileSystemPathRequest();
            // Saving does not need a request number. Executing the command raises the path
            // request, and the callback passes the chosen path on to SaveReport.
            _saveReportCommand = new RelayCommand(
                () => SaveReportInteractionRequest.Raise((string resultPath) => SaveReport(resultPath)),
                () => !_sendingContext.SendingState.IsInProgress()
                        && HasDataToSend);
            SaveReportCommand = _saveReportCommand;
        }

        /// <inheritdoc />
        public override void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Each handler is called once right after subscribing, so changes made between
            // construction and navigation are picked up before the first event.
            _service.SendingContextChanged += OnSendingContextChanged;
            OnSendingContextChanged(_service.SendingContext);

            _service.ReportFilesChanged += UpdateProductFiles;
            UpdateProductFiles(_service.ReportFiles);
        }

        /// <inheritdoc />
        public override void OnNavigatedFrom(NavigationContext navigationContext)
        {
            // Both handlers are removed, so events raised while the view is not shown no longer
            // touch this instance. A finished run is then reset again.
            _service.SendingContextChanged -= OnSendingContextChanged;
            _service.ReportFilesChanged -= UpdateProductFiles;
            _service.ResetIfFinished();
        }

        /// <summary>
        /// Включить данные о системе.
        /// </summary>
        public bool ShouldSendSystemInformation
        {
            get => _shouldSendSystemInformation;
            set
            {
                // The setter has no equality check, so every assignment traces, raises
                // notifications and refreshes both commands, even when the value is unchanged.
                Tracer.TraceInformation($"{nameof(ShouldSendSystemInformation)} = {value}");

                _shouldSendSystemInformation = value;
                RaisePropertyChanged(nameof(ShouldSendSystemInformation));
                // HasDataToSend and both commands' availability depend on this flag, so they are
                // re-notified with it.
                RaisePropertyChanged(nameof(HasDataToSend));
                RaiseCommandsCanExecuteChanged();
            }
        }

        /// <summary>
        /// Включить данные о продукте.
        /// </summary>
        public bool ShouldSendProductFiles
        {
            get { return _shouldSendProductFiles; }
            set
            {
                Tracer.TraceInformation($"{nameof(ShouldSendProductFiles)} = {value}");

                _shouldSendProductFiles = value;
                RaisePropertyChanged(nameof(ShouldSendProductFiles));
                RaisePropertyChanged(nameof(HasDataToSend));
                RaiseCommandsCanExecuteChanged();
            }
        }

        /// <summary>
        /// Имеются ли данные для отправки.
        /// </summary>
        public bool HasDataToSend
        {
            // System data alone is enough. Otherwise product files must be enabled and at least
            // one item selected. For example, with system data off, product files on and zero
            // items selected, the result is false. ProductFiles must not be null here.
            get { return ShouldSendSystemInformation || (ShouldSendProductFiles && ProductFiles.Any(f => f.Selected)); }
        }

        /// <summary>
        /// Список файлов для отправки.
        /// </summary>
        public IList<TroubleListItem> ProductFiles { get; set; }

        /// <summary>
        /// Обьем данных, которые будут отправлены.
        /// </summary>
        public ulong GatheredSize { get; private set; }

        /// <summary>
        /// Кол-во данных, которые будут отправлены.
        /// </summary>
        public double GatheredCount { get; private set; }

        /// <summary>
        /// Номер обращения.
        /// </summary>
        public string SrfNumber
        {
            get { return _srfNumber; }
            set
            {
                // Repeating the same value raises nothing. Only the send command depends on the
                // request number, so only it is refreshed.
                if (_srfNumber == value) return;
                _srfNumber = value;
                RaisePropertyChanged(nameof(SrfNumber));
                _sendFilesCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Текущее состояние операции.
        /// </summary>
        public SendingReportState ProcessState => _sendingContext.SendingState;

        /// <summary>
        /// Причина для операции.
        /// </summary>
        public SendingReportReason SendingReportReason => _sendingContext.Reason;

        /// <summary>
        /// Прогресс операции.
        /// </summary>
        public double Progress => _sendingContext.Progress;

        /// <summary>
        /// Результат операции.
        /// </summary>
        public SendingReportError Result => _sendingContext.Result;

        /// <summary>
        /// Открыть страницу, где отображается политика конфиденциальности при отправке данных в СПО.
        /// </summary>
        public ICommand OpenPrivacyPolicyCommand { get; protected set; }

        /// <summary>
        /// Открыть страницу, где отображается список отправляемых данных.
        /// </summary>
        public ICommand OpenDataListCommand { get; protected set; }

        /// <summary>
        /// Сохранить отчет в файл.
        /// </summary>
        public ICommand SaveReportCommand { get; private set; }

        /// <summary>
        /// Отправить файлы в СПО.
        /// </summary>
        public ICommand SendFilesCommand { get; private set; }

        /// <summary>
        /// Запрос на выбор пути сохранения файла.
        /// </summary>
        public FileSystemPathRequest SaveReportInteractionRequest { get; private set; }

        /// <summary>
        /// This runs synchronously on the UI thread. It replaces the list, and the product-files
        /// flag is reset to whether the new list has any items. An empty list therefore turns it
        /// off and a non-empty one turns it on, whatever the user chose before.
        /// </summary>
        private void UpdateProductFiles(IList<TroubleListItem> productFiles)
        {
            Executers.InUiSync(() =>
            {
                ProductFiles = productFiles;
                ShouldSendProductFiles = ProductFiles.Any();
                RaisePropertyChanged(nameof(ProductFiles));
                UpdateSelectedFilesInfo();
            });
        }

        private void UpdateSelectedFilesInfo()
        {
            // Adds up PackSize over the selected items, starting from zero as ulong. For example,
            // selected items of 10 and 30 give 40, and no selection gives 0.
            GatheredSize = ProductFiles
                .Where(item => item.Selected)
                .Aggregate((ulong)0, (acc, curr) => acc + curr.File.PackSize);
            GatheredCount = ProductFiles.Count(item => item.Selected);
            RaisePropertyChanged(nameof(GatheredSize));
            RaisePropertyChanged(nameof(GatheredCount));
            RaisePropertyChanged(nameof(HasDataToSend));
            RaiseCommandsCanExecuteChanged();
        }

        private void SendFiles()
        {
            // The filter checks ShouldSendProductFiles for every item. When it is off, an empty
            // sequence is passed even if items are selected, while the system-data flag is passed
            // on its own.
            _service.ResetIfFinished();
            _service.SendToSupport(
                ProductFiles.Where(f => ShouldSendProductFiles && f.Selected).Select(f => f.File),
                ShouldSendSystemInformation,
                SrfNumber);
        }

        private void SaveReport(string saveToPath)
        {
            // A null or empty path returns without calling the service.
            if (string.IsNullOrEmpty(saveToPath))
                return;

            _service.ResetIfFinished();
            _service.SaveToFile(
                ProductFiles.Where(f => ShouldSendProductFiles && f.Selected).Select(f => f.File),
                ShouldSendSystemInformation,
                saveToPath);
        }

        private void OnSendingContextChanged(SendingContext context)
        {
            Executers.InUiSync(() =>
            {
                // The new context replaces the held one, so ProcessState, Result, Progress and the
                // command checks read from it from now on.
                _sendingContext = context;
                RaisePropertyChanged(nameof(ProcessState));
                RaisePropertyChanged(nameof(SendingReportReason));
                RaisePropertyChanged(nameof(Result));
                RaisePropertyChanged(nameof(Progress));
                RaiseCommandsCanExecuteChanged();
            });
        }

        /// <summary>
        /// Both commands share the in-progress and HasDataToSend conditions, so any change to them
        /// refreshes both.
        /// </summary>
        private void RaiseCommandsCanExecuteChanged()
        {
            _sendFilesCommand.RaiseCanExecuteChanged();
            _saveReportCommand.RaiseCanExecuteChanged();
        }
    }
}
