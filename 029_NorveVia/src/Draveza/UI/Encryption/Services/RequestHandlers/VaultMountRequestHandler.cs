/*
 * Handles a shell request to open an encrypted vault by its file path and picks one of four
 * outcomes. An empty or missing path shows the vault-not-found error. A vault that is already
 * mounted has its disk opened in Explorer. A vault under legacy-format conversion shows the
 * conversion view. In every other case the password prompt for mounting is shown.
 */
using System.Security;
using JetBrains.Annotations;
using NorveVia.UI.Core;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.Encryption.Services.RequestHandlers;

namespace NorveVia.Kis.UI.Encryption.Services.RequestHandlers
{
    /// <summary>
    /// Обработчик запросов из шелла на разблокировку зашифрованного контейнера.
    /// Параметр запроса: полный путь к файлу zip-контейнера.
    /// </summary>
    public sealed class VaultMountRequestHandler : IEncryptionRequestHandler
    {
        private readonly EncryptionService _encryptionService;
        private readonly IEncryptionViewLauncher _encryptionViewLauncher;
        private readonly VaultOperationErrorProcessor _vaultOperationErrorProcessor;
        private readonly LegacyVaultConversionWatcher _legacyVaultConversionWatcher;
        private readonly IExplorerLauncher _explorerLauncher;

        /// <summary>
        /// Создает экземпляр класса <see cref="VaultMountRequestHandler"/>.
        /// </summary>
        /// <param name="encryptionService">Сервис шифрования</param>
        /// <param name="encryptionViewLauncher">Лончер окон шифрования</param>
        /// <param name="vaultOperationErrorProcessor">Процессор ошибок операций с хранилищем</param>
        /// <param name="legacyVaultConversionWatcher">Следит за конвертацией хранилищ старого формата</param>
        /// <param name="explorerLauncher">Лончер проводника Windows</param>
        public VaultMountRequestHandler(
            [NotNull] EncryptionService encryptionService,
            [NotNull] IEncryptionViewLauncher encryptionViewLauncher,
            [NotNull] VaultOperationErrorProcessor vaultOperationErrorProcessor,
            [NotNull] LegacyVaultConversionWatcher legacyVaultConversionWatcher,
            [NotNull] IExplorerLauncher explorerLauncher)
        {
            Guard.ArgumentIsNotNull(encryptionService, null, nameof(encryptionService));
            Guard.ArgumentIsNotNull(encryptionViewLauncher, null, nameof(encryptionViewLauncher));
            Guard.ArgumentIsNotNull(vaultOperationErrorProcessor, null, nameof(vaultOperationErrorProcessor));
            Guard.ArgumentIsNotNull(legacyVaultConversionWatcher, null, nameof(legacyVaultConversionWatcher));
            Guard.ArgumentIsNotNull(explorerLauncher, null, nameof(explorerLauncher));
            _explorerLauncher = explorerLauncher;
            _encryptionService = encryptionService;
            _encryptionViewLauncher = encryptionViewLauncher;
            _vaultOperationErrorProcessor = vaultOperationErrorProcessor;
            _legacyVaultConversionWatcher = legacyVaultConversionWatcher;
        }

        /// <summary>
        /// Обрабатывает запрос.
        /// </summary>
        /// <param name="vaultPath">Путь хранилища</param>
        public void ProcessRequest(string vaultPath)
        {
            // IsNullOrEmpty is checked first, so LongPathFile.Exists never receives a null or
            // empty path. The error dialog gets the path exactly as it arrived.
            if (string.IsNullOrEmpty(vaultPath) || !LongPathFile.Exists(vaultPath))
            {
                _vaultOperationErrorProcessor.ShowUnlockVaultErrorDialog(vaultPath,
                    VaultOperationResult.VaultNotFound);
                return;
            }

            // Expansion happens only after the existence check, so the service lookups below use
            // the expanded path, while the error dialog above saw the unexpanded one.
            vaultPath = LongPath.TryExpandSubstitutedPath(vaultPath);

            var cryptoDiskSettings = _encryptionService.GetVault(vaultPath);
            // Comparing with true also covers a null settings result: such a vault moves on to the
            // conversion and password checks instead of throwing.
            if (cryptoDiskSettings?.IsMounted == true)
            {
                // The drive letter is fetched again from the service by path rather than read from
                // the settings object.
                _explorerLauncher.OpenRootDirectory(_encryptionService.GetDiskLetter(vaultPath));
                return;
            }

            if (_legacyVaultConversionWatcher.IsVaultConversionInProgress(vaultPath))
            {
                // An empty SecureString is passed because no password has been asked for at this
                // point.
                _encryptionViewLauncher.ShowVaultCoversion(vaultPath, new SecureString());
                return;
            }
            // Mounting does not start here; it goes on from the password request view.
            _encryptionViewLauncher.ShowPasswordRequestForMountVault(vaultPath);
        }
    }
}
