using JetBrains.Annotations;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.Encryption.Services.RequestHandlers;

namespace NorveVia.Kis.UI.Encryption.Services.RequestHandlers
{
    /// <summary>
    /// Обработчик запросов из шелла на заблокировку зашифрованного контейнера.
    /// Параметр запроса: полный путь к файлу zip-контейнера.
    /// </summary>
    public sealed class VaultUnmountRequestHandler : IEncryptionRequestHandler
    {
        private readonly VaultLocker _vaultLocker;

        /// <summary>
        /// Создает экземпляр класса <see cref="VaultUnmountRequestHandler"/>
        /// </summary>
        /// <param name="vaultLocker">Блокировщик хранилищ</param>
        public VaultUnmountRequestHandler([NotNull] VaultLocker vaultLocker)
        {
            Guard.ArgumentIsNotNull(vaultLocker, null, nameof(vaultLocker));
            _vaultLocker = vaultLocker;
        }

        /// <summary>
        /// Обрабатывает запрос.
        /// </summary>
        /// <param name="vaultPath">Путь хранилища</param>
        public void ProcessRequest(string vaultPath)
        {
            // The path is passed on as received, without the null, existence or expansion steps
            // the mount handler makes.
            _vaultLocker.BeginLockVault(vaultPath);
        }
    }
}
