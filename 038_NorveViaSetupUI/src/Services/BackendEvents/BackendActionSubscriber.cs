using System;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Services;

namespace NorveVia.Setup.UI.Services.BackendEvents
{
    /// <summary>
    /// Класс, предназначенный для подписки и получения уведомлений при изменении состояния модели или при
    /// выполнении действий на окне выполнения установки/удаления.
    /// </summary>
    public class BackendActionSubscriber : INotifyBackendModelChangedSubscription, INotifyBackendConfirmationActionSubscription, INotifyBackendMainWindowActionSubscription
    {
        /// <summary>
        /// Создает новый экземпляр класса <see cref="BackendActionSubscriber" />.
        /// </summary>
        public BackendActionSubscriber(IWpfPageModelProvider modelProvider)
        {
            // The provider is required because every confirmation event reads the current page
            // model from it when raised.
            Guard.ArgumentIsNotNull(modelProvider);
            _modelProvider = modelProvider;
        }

        // -- INotifyBackendModelChanged --

        /// <summary>
        /// Возникает в том случае если изменился прогресс установки/удаления.
        /// </summary>
        public event DataEventHandler<uint> InstallProgressChanged = EmptyDelegate.For<DataEventHandler<uint>>();
        /// <summary>
        /// Возникает в том случае если изменился флаг необходимости удаления несовместимого ПО.
        /// </summary>
        public event DataEventHandler<string> IncompatibleProductRemoveModeChangedToManual = EmptyDelegate.For<DataEventHandler<string>>();
        /// <summary>
        /// Возникает в том случае если было удалено несовместимое ПО с заданным идентификатором.
        /// </summary>
        public event DataEventHandler<string> IncompatibleProductRemoved = EmptyDelegate.For<DataEventHandler<string>>();

        // -- INotifyBackendConfirmationAction --

        /// <summary>
        /// Возникает при изменении значения флага отображения окна с подтверждением идет сбор логов.
        /// </summary>
        public event BackendConfirmationEventHandler WaitForLogsCollectingConfirmationStateChanged = BackendConfirmationHandler.Empty;
        /// <summary>
        /// Возникает при изменении значения флага отображения окна с подтверждением установки.
        /// </summary>
        public event BackendConfirmationEventHandler MainWindowCloseInstallConfirmationStateChanged = BackendConfirmationHandler.Empty;
        /// <summary>
        /// Возникает при изменении значения флага отображения окна с подтверждением удаления.
        /// </summary>
        public event BackendConfirmationEventHandler MainWindowCloseUninstallConfirmationStateChanged = BackendConfirmationHandler.Empty;
        /// <summary>
        /// Возникает при изменении значения флага отображения окна с подтверждением оставления несовместимого ПО.
        /// </summary>
        public event BackendConfirmationEventHandler IncompatibleSoftKeepConfirmationStateChanged = BackendConfirmationHandler.Empty;
        /// <summary>
        /// Возникает при изменении значения флага отображения окна с подтверждением удаления несовместимого ПО.
        /// </summary>
        public event BackendConfirmationEventHandler IncompatibleSoftMustRemoveConfirmationStateChanged = BackendConfirmationHandler.Empty;
        /// <summary>
        /// Возникает при изменении значения флага отображения окна с подтверждением ошибки удаления несовместимого ПО.
        /// </summary>
        public event BackendConfirmationEventHandler IncompatibleSoftwareDeleteErrorConfirmationStateChanged = BackendConfirmationHandler.Empty;
        /// <summary>
        /// Возникает при изменении значения флага отображения окна с подтверждением ожидания отката.
        /// </summary>
        public event BackendConfirmationEventHandler WaitForRollbackConfirmationStateChanged = BackendConfirmationHandler.Empty;
        /// <summary>
        /// Возникает при изменении значения флага отображения окна с подтверждением о том, что защита Daldario не будет установлена.
        /// </summary>
        public event BackendConfirmationEventHandler WillStayUnprotectedConfirmationStateChanged = BackendConfirmationHandler.Empty;
        /// <summary>
        /// Возникает при изменении значения флага отображения окна с подтверждением установки корневого сертификата.
        /// </summary>
        public event BackendConfirmationEventHandler NeedInstallRootCertConfirmationStateChanged = BackendConfirmationHandler.Empty;
        /// <summary>
        /// Возникает при изменении значения флага отображения окна с подтверждением отмены сохранения резервного кода
        /// </summary>
        public event BackendConfirmationEventHandler CancelSaveReserveCodeConfirmationStateChanged = BackendConfirmationHandler.Empty;

        // -- INotifyBackendMainWindowAction --

        /// <summary>
        /// Возникает при попытке скрыть окно.
        /// </summary>
        public event EventHandler HideEvent = EmptyDelegate.For<EventHandler>();
        /// <summary>
        /// Возникает при попытке открыть окно.
        /// </summary>
        public event EventHandler ShowEvent = EmptyDelegate.For<EventHandler>();
        /// <summary>
        /// Возникает при попытке закрыть окно.
        /// </summary>
        public event EventHandler CloseEvent = EmptyDelegate.For<EventHandler>();

        #region Callbak

        /// <summary>
        /// Every event starts with an empty handler, so raising it needs no null check even with no
        /// subscribers.
        /// </summary>
        protected void OnIncompatibleProductRemoved(string productId)
        {
            IncompatibleProductRemoved(this, new DataEventArgs<string>(productId));
        }
        protected void OnIncompatibleProductRemoveModeChangedToManual(string productId)
        {
            IncompatibleProductRemoveModeChangedToManual(this, new DataEventArgs<string>(productId));
        }
        /// <summary>
        /// The progress value is passed through as given; no range is enforced here.
        /// </summary>
        protected void OnInstallProgressChanged(uint progress)
        {
            InstallProgressChanged(this, new DataEventArgs<uint>(progress));
        }
        protected void OnWaitForLogsCollectingConfirmationStateChanged(bool isOpened)
        {
            InvokeConfirmation(WaitForLogsCollectingConfirmationStateChanged, isOpened);
        }
        protected void OnMainWindowCloseInstallConfirmationStateChanged(bool isOpened)
        {
            InvokeConfirmation(MainWindowCloseInstallConfirmationStateChanged, isOpened);
        }
        protected void OnMainWindowCloseUninstallConfirmationStateChanged(bool isOpened)
        {
            InvokeConfirmation(MainWindowCloseUninstallConfirmationStateChanged, isOpened);
        }
        protected void OnIncompatibleSoftKeepConfirmationStateChanged(bool isOpened)
        {
            InvokeConfirmation(IncompatibleSoftKeepConfirmationStateChanged, isOpened);
        }
        protected void OnIncompatibleSoftMustRemoveConfirmationStateChanged(bool isOpened)
        {
            InvokeConfirmation(IncompatibleSoftMustRemoveConfirmationStateChanged, isOpened);
        }
        protected void OnIncompatibleSoftwareDeleteErrorConfirmationStateChanged(bool isOpened)
        {
            InvokeConfirmation(IncompatibleSoftwareDeleteErrorConfirmationStateChanged, isOpened);
        }
        protected void OnWaitForRollbackConfirmationStateChanged(bool isOpened)
        {
            InvokeConfirmation(WaitForRollbackConfirmationStateChanged, isOpened);
        }
        protected void OnWillStayUnprotectedConfirmationStateChanged(bool isOpened)
        {
            InvokeConfirmation(WillStayUnprotectedConfirmationStateChanged, isOpened);
        }
        protected void OnNeedInstallRootCertConfirmationStateChanged(bool isOpened)
        {
            InvokeConfirmation(NeedInstallRootCertConfirmationStateChanged, isOpened);
        }
        protected void OnCancelSaveReserveCodeConfirmationStateChanged(bool isOpened)
        {
            InvokeConfirmation(CancelSaveReserveCodeConfirmationStateChanged, isOpened);
        }

        protected void OnMainWindowHide()
        {
            HideEvent(this, new EventArgs());
        }
        protected void OnMainWindowShow()
        {
            ShowEvent(this, new EventArgs());
        }
        protected void OnMainWindowClose()
        {
            CloseEvent(this, new EventArgs());
        }

        /// <summary>
        /// The page model is read at the moment the event is raised, so subscribers see the page
        /// state current at that time.
        /// </summary>
        private BackendConfirmationEventArgs CreateConfirmationEventArgs(bool isOpened)
        {
            return new BackendConfirmationEventArgs(_modelProvider.GetWpfPageModel(), isOpened);
        }

        /// <summary>
        /// One set of event args is built per raise and shared by all handlers of that event.
        /// </summary>
        private void InvokeConfirmation(BackendConfirmationEventHandler handler, bool isOpened)
        {
            handler(this, CreateConfirmationEventArgs(isOpened));
        }

        /// <summary>
        /// The provider is kept for the whole life of this object and is asked again on each
        /// confirmation.
        /// </summary>
        private IWpfPageModelProvider _modelProvider;

        #endregion
    }
}
