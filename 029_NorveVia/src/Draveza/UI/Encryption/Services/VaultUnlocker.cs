/*
 * Unlocks an encrypted vault after a chain of checks and reports each outcome to a callback
 * supplied by the caller. The callback returns true when it has handled the result. On false a
 * default action runs, usually an error dialog or the conversion view. The checks run in order:
 * file existence, already mounted, legacy-format check (which can fail, for example on a wrong
 * password), legacy format, unknown vault. Only then does the asynchronous unlock run, and its
 * result is reported from a task continuation.
 */
using System;
using System.Security;
using JetBrains.Annotations;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Encryption.Services
{
    /// <summary>
    /// Обработчик запросов из шелла на открытие зашифрованного контейнера.
    /// Параметр запроса: полный путь к файлу zip-контейнера.
    /// </summary>
    public sealed class VaultUnlocker
    {
        private readonly IEncryptionViewLauncher _viewLauncher;
        private readonly EncryptionService _encryptionService;
        private readonly UnlockVaultAsyncOperation _unlockVaultAsyncOperation;
        private readonly VaultOperationErrorProcessor _vaultOperationErrorProcessor;

        /// <summary>
        /// Создает экземпляр класса <see cref="VaultUnlocker"/>.
        /// </summary>
        /// <param name="viewLauncher">Лончер окон шифрования</param>
        /// <param name="encryptionService">Сервис шифрования</param>
        /// <param name="unlockVaultAsyncOperation">Асинхронная операция разблокировки хранилища</param>
        /// <param name="vaultOperationErrorProcessor">Процессор ошибок операций с хранилищем</param>
        public VaultUnlocker(
            [NotNull] IEncryptionViewLauncher viewLauncher,
            [NotNull] EncryptionService encryptionService,
            [NotNull] UnlockVaultAsyncOperation unlockVaultAsyncOperation,
            [NotNull] VaultOperationErrorProcessor vaultOperationErrorProcessor)
        {
            Guard.ArgumentIsNotNull(viewLauncher, null, nameof(viewLauncher));
            Guard.ArgumentIsNotNull(encryptionService, null, nameof(encryptionService));
            Guard.ArgumentIsNotNull(vaultOperationErrorProcessor, null, nameof(vaultOperationErrorProcessor));
            _viewLauncher = viewLauncher;
            _encryptionService = encryptionService;
            _unlockVaultAsyncOperation = unlockVaultAsyncOperation;
            _vaultOperationErrorProcessor = vaultOperationErrorProcessor;
        }

        /// <summary>
        /// Пытается разлочить хранилище по заданному пути.
        /// </summary>
        /// <param name="vaultPath">Путь к файлу хранилища</param>
        /// <param name="vaultPassword">Пароль от хранилища</param>
        /// <param name="unlockResultProcessor">Обработчик результата разблокировки хранилища. Параметр возвращаемого значения указывает, был ли обработан результат.
        /// Если этот параметр равен <see langword="false"/>, то выполняется действие по умолчанию в соответствии с логикой обработки результата просмотра хранилища.</param>
        public void UnlockVault(string vaultPath, SecureString vaultPassword, Func<UnlockVaultResult, bool> unlockResultProcessor)
        {
            // A missing file is reported as the generic Error result, while the default action
            // shows the more specific vault-not-found dialog.
            if (!LongPathFile.Exists(vaultPath))
            {
                ProcessResultOrExecuteDefaultAction(
                    () => unlockResultProcessor(UnlockVaultResult.Error),
                    () => _vaultOperationErrorProcessor.ShowUnlockVaultErrorDialog(vaultPath, VaultOperationResult.VaultNotFound));
                return;
            }

            var cryptoDiskSettings = _encryptionService.GetVault(vaultPath);
            if (cryptoDiskSettings.IsMounted)
            {
                // An already mounted vault counts as Unlocked. The callback's return value is
                // ignored here because this case has no default action.
                unlockResultProcessor(UnlockVaultResult.Unlocked);
                return;
            }

            // IsLegacy takes the password, so a wrong password shows up at this step. Its failure
            // code is mapped by ConvertOperationErrorToUnlockResult: WrongPassword stays
            // WrongPassword, and any other failure becomes Error.
            var isLegacy = _encryptionService.IsLegacy(vaultPath, vaultPassword, out var isLegacyCheckResult);
            if (isLegacyCheckResult != VaultOperationResult.Ok)
            {
                ProcessResultOrExecuteDefaultAction(
                    () => unlockResultProcessor(ConvertOperationErrorToUnlockResult(isLegacyCheckResult)),
                    () => _vaultOperationErrorProcessor.ShowIsLegacyVaultErrorDialog(vaultPath, isLegacyCheckResult));
                return;
            }

            // A legacy vault is not unlocked here; by default the conversion view opens and
            // receives the same password.
            if (isLegacy)
            {
                ProcessResultOrExecuteDefaultAction(
                    () => unlockResultProcessor(UnlockVaultResult.LegacyVault),
                    () => _viewLauncher.ShowVaultCoversion(vaultPath, vaultPassword));
                return;
            }
            // Checked only after the legacy check has passed, so an unknown vault still gets its
            // password tested first.
            if (cryptoDiskSettings.IsUnknown)
            {
                ProcessResultOrExecuteDefaultAction(
                    () => unlockResultProcessor(UnlockVaultResult.UnknownVault),
                    () => ProcessUnlockUnknownVaultError(vaultPath));
                return;
            }
            DoUnlock(vaultPath, vaultPassword, unlockResultProcessor);
        }

        /// <summary>
        /// Only WrongPassword keeps its meaning; every other value, Ok included, maps to Error.
        /// Both callers pass only non-Ok codes.
        /// </summary>
        private static UnlockVaultResult ConvertOperationErrorToUnlockResult(VaultOperationResult vaultOperationResult)
        {
            return vaultOperationResult == VaultOperationResult.WrongPassword
                ? UnlockVaultResult.WrongPassword
                : UnlockVaultResult.Error;
        }

        /// <summary>
        /// The default action runs only when the processor returns false. For example, a callback
        /// that shows its own message returns true and so suppresses the dialog.
        /// </summary>
        private static void ProcessResultOrExecuteDefaultAction(Func<bool> resultProcessor, Action defaultAction)
        {
            if (resultProcessor())
            {
                return;
            }
            defaultAction();
        }

        private void DoUnlock(string vaultPath, SecureString vaultPassword, Func<UnlockVaultResult, bool> unlockResultProcessor)
        {
            // No scheduler is passed to ContinueWith, so the callback runs on the current task
            // scheduler, which need not be the UI thread.
            _unlockVaultAsyncOperation.UnlockAsync(vaultPath, vaultPassword).ContinueWith(_ =>
            {
                if (_.Result == VaultOperationResult.Ok)
                {
                    // Success has an empty default action, so a false return from the callback
                    // changes nothing.
                    ProcessResultOrExecuteDefaultAction(
                        () => unlockResultProcessor(UnlockVaultResult.Unlocked),
                        () => { });
                }
                else
                {
                    ProcessResultOrExecuteDefaultAction(
                        () => unlockResultProcessor(ConvertOperationErrorToUnlockResult(_.Result)),
                        () => _vaultOperationErrorProcessor.ShowUnlockVaultErrorDialog(vaultPath, _.Result));
                }
            });
        }

        /// <summary>
        /// A vault found in the service's vault list gets a request to remove the invalid entry; a
        /// vault not in the list gets the unknown-vault error dialog.
        /// </summary>
        private void ProcessUnlockUnknownVaultError(string vaultPath)
        {
            if (_encryptionService.GetVaultList().Contains(vaultPath))
            {
                _viewLauncher.ShowRemoveInvalidVaultRequest(vaultPath);
            }
            else
            {
                _vaultOperationErrorProcessor.ShowUnlockVaultErrorDialog(vaultPath, VaultOperationResult.UnknownVault);
            }
        }
    }
}
