namespace NorveVia.Kis.UI.Encryption.Services
{
    using System.Security;
    using System.Threading.Tasks;
    using NorveVia.Platform.NativeInterop.Eka.Bl;

    using NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager;

    using NorveVia.UI.Core.Events;

    /// <summary>
    /// Предоставляет методы для асинхронной работы с удалением хранилища данных.
    /// </summary>
    public sealed class DeleteVaultAsyncOperation : BaseVaultAsyncOperation
    {
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="DeleteVaultAsyncOperation" />.
        /// </summary>
        /// <param name="cryptoDiskEvents">События, происходящие с хранилищами данных.</param>
        /// <param name="encryptionService">Сервис для проведения операций с хранилищами данных.</param>
        public DeleteVaultAsyncOperation(CryptoDiskEvents cryptoDiskEvents, EncryptionService encryptionService) : base(encryptionService, cryptoDiskEvents, OperationType.Delete)
        {
        }

        /// <summary>
        /// Асинхронно удаляет хранилище данных.
        /// </summary>
        /// <param name="vaultPath">Путь к хранилищу данных.</param>
        /// <param name="password">Пароль от хранилища данных в виде экземпляра класса <see cref="SecureString" />.</param>
        /// <returns>Объект, представлющий асинхронную операцию.</returns>
        public Task<VaultOperationResult> DeleteAsync(string vaultPath, SecureString password)
        {
            // Start runs the delete through the lambda. TryDeleteVault turns the password into
            // bytes and reports the outcome through the out result, so this class makes no
            // password copy of its own.
            return Start((out VaultOperationResult result) => this.EncryptionService.TryDeleteVault(vaultPath, password, out result), vaultPath);
        }

        /// <summary>
        /// Подписывается на событие операции.
        /// </summary>
        /// <param name="handler">Обработчик события.</param>
        protected override void SubscribeOnSuccessEvent(DataEventHandler<CryptoDiskEventArgs> handler)
        {
            // Completion is tied to the deleted-disk event. The matching override below must
            // remove the handler from this same event, or the handler stays attached.
            this.CryptoDiskEvents.OnCryptoDiskDeletedEvent += handler;
        }

        /// <summary>
        /// Отписывается от события операции.
        /// </summary>
        /// <param name="handler">Обработчик события.</param>
        protected override void UnsubscribeOnSuccessEvent(DataEventHandler<CryptoDiskEventArgs> handler)
        {
            this.CryptoDiskEvents.OnCryptoDiskDeletedEvent -= handler;
        }
    }
}
