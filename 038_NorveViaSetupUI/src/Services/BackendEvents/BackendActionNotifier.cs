using NorveVia.UI.Framework.Guards;

namespace NorveVia.Setup.UI.Services.BackendEvents
{
    /// <summary>
    /// Оповещатель подписчиков класса <see cref="BackendActionSubscriber" />.
    /// </summary>
    public sealed class BackendActionNotifier : BackendActionSubscriber, INotifyBackendModelChanged, INotifyBackendConfirmationAction, INotifyBackendMainWindowAction
    {
        /// <summary>
        /// Создает новый экземпляр класса <see cref="BackendActionNotifier" />.
        /// </summary>
        public BackendActionNotifier(IWpfPageModelProvider modelProvider)
            : base(modelProvider)
        {
        }

        // -- INotifyBackendModelChanged --

        /// <summary>
        /// Сигнализирует о том, что произошло удаление несовместимого ПО.
        /// </summary>
        public void IncompatibleProductRemoved(string productId) => OnIncompatibleProductRemoved(productId);

        /// <summary>
        /// Сигнализирует о том, изменился флаг необходимости удаления несовместимого ПО.
        /// </summary>
        public void IncompatibleProductRemoveModeChangedToManual(string productId) => OnIncompatibleProductRemoveModeChangedToManual(productId);

        /// <summary>
        /// Сигнализирует о том, что изменился прогресс выполнения действия.
        /// </summary>
        public void InstallProgressChanged(uint progress) => OnInstallProgressChanged(progress);

        // -- INotifyBackendConfirmationAction --

        /// <summary>
        /// Сигнализирует о том, что изменилось значение флага отображения окна с подтверждением идет сбор логов.
        /// </summary>
        public void WaitForLogsCollectingConfirmationStateChanged(bool isOpened) => OnWaitForLogsCollectingConfirmationStateChanged(isOpened);

        /// <summary>
        /// Сигнализирует о том, что изменилось значение флага отображения окна с подтверждением установки.
        /// </summary>
        public void MainWindowCloseInstallConfirmationStateChanged(bool isOpened) => OnMainWindowCloseInstallConfirmationStateChanged(isOpened);

        /// <summary>
        /// Сигнализирует о том, что изменилось значение флага отображения окна с подтверждением удаления.
        /// </summary>
        public void MainWindowCloseUninstallConfirmationStateChanged(bool isOpened) => OnMainWindowCloseUninstallConfirmationStateChanged(isOpened);

        /// <summary>
        /// Сигнализирует о том, что изменилось значение флага отображения окна с подтверждением оставления несовместимого ПО.
        /// </summary>
        public void IncompatibleSoftKeepConfirmationStateChanged(bool isOpened) => OnIncompatibleSoftKeepConfirmationStateChanged(isOpened);

        /// <summary>
        /// Сигнализирует о том, что изменилось значение флага отображения окна с подтверждением удаления несовместимого ПО.
        /// </summary>
        public void IncompatibleSoftMustRemoveConfirmationStateChanged(bool isOpened) => OnIncompatibleSoftMustRemoveConfirmationStateChanged(isOpened);

        /// <summary>
        /// Сигнализирует о том, что изменилось значение флага отображения окна с подтверждением ошибки удаления несовместимого ПО.
        /// </summary>
        public void IncompatibleSoftwareDeleteErrorConfirmationStateChanged(bool isOpened) => OnIncompatibleSoftwareDeleteErrorConfirmationStateChanged(isOpened);

        /// <summary>
        /// Сигнализирует о том, что изменилось значение флага отображения окна с подтверждением ожидания отката.
        /// </summary>
        public void WaitForRollbackConfirmationStateChanged(bool isOpened) => OnWaitForRollbackConfirmationStateChanged(isOpened);

        /// <summary>
        /// Сигнализирует о том, что изменилось значение флага отображения окна с подтверждением о том, что защита Daldario не будет установлена.
        /// </summary>
        public void WillStayUnprotectedConfirmationStateChanged(bool isOpened) => OnWillStayUnprotectedConfirmationStateChanged(isOpened);

        /// <summary>
        /// Сигнализирует о том, что изменилось значение флага отображения окна с подтверждением установки корневого сертификата.
        /// </summary>
        public void NeedInstallRootCertConfirmationStateChanged(bool isOpened) => OnNeedInstallRootCertConfirmationStateChanged(isOpened);

        /// <summary>
        /// Сигнализирует о том, что изменилось значение флага отображения окна с подтверждением отмены сохранения резервного кода
        /// </summary>
        public void CancelSaveReserveCodeConfirmationStateChanged(bool isOpened) => OnCancelSaveReserveCodeConfirmationStateChanged(isOpened);

        
        // -- INotifyBackendMainWindowAction --

        /// <summary>
        /// Сигнализирует о том, что необходимо скрыть окно.
        /// </summary>
        public void Hide() => OnMainWindowHide();

        /// <summary>
        /// Сигнализирует о том, что необходимо открыть окно.
        /// </summary>
        public void Show() => OnMainWindowShow();

        /// <summary>
        /// Сигнализирует о том, что необходимо закрыть окно.
        /// </summary>
        public void Close() => OnMainWindowClose();
    }
}
