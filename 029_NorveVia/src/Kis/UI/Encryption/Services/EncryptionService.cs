namespace NorveVia.Kis.UI.Encryption.Services
{
    using System;
    using System.Collections.Generic;
    using System.Security;
    using System.Text;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager;
    using NorveVia.UI.Common.FileSystem;
    using NorveVia.UI.Common.FileSystem.Services;
    using NorveVia.UI.Core;
    using NorveVia.UI.Core.LongNameIO;
    using NorveVia.UI.Core.NativeMethods;
    using NorveVia.UI.Framework.Extensions.SecureStrings;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.NativeMethods.Api.Kernel32;
    using NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Enums;

    /// <summary>
    /// Provides methods to manage vaults.
    /// </summary>
    public sealed class EncryptionService
    {
        /// <summary>
        /// Минимальный допустимый размер создаваемого нового хранилища данных в байтах.
        /// </summary>
        private const int MinCryptoDiskSize = 10485760;

        /// <summary>
        /// Менеджер хранилищ данных.
        /// </summary>
        private readonly ICryptoManager _cryptoManager;

        /// <summary>
        /// Сервис для работы с файловой системой
        /// </summary>
        private readonly IFileSystemEntryService _fileSystemEntryService;

        /// <summary>
        /// Service for working with file system security
        /// </summary>
        private readonly IFileSystemSecurityService _fileSystemSecurityService;

        /// <summary>
        /// Service для работы с длинными именами папок
        /// </summary>
        private readonly ILongPathDirectoryService _longPathDirectoryService;

        /// <summary>
        /// Service для работы с длинными именами файлов
        /// </summary>
        private readonly ILongPathFileService _longPathFileService;

        /// <summary>
        /// Service для работы с длинными именами
        /// </summary>
        private readonly ILongPathService _longPathService;

        /// <summary>
        ///  Service для работы с длинными именами дисков
        /// </summary>
        private readonly ILongPathDriveService _longPathDriveService;

        /// <summary>
        ///  Initializes a new instance of the <see cref="EncryptionService" /> class.
        /// </summary>
        /// <param name="cryptoManager">A cryptoManager instance of <see cref="ICryptoManager" />.</param>
        /// <param name="fileSystemEntryService">A fileSystemEntryService instance of <see cref="IFileSystemEntryService" />.</param>
        /// <param name="fileSystemSecurityService">A fileSystemSecurityService instance of <see cref="IFileSystemSecurityService" />.</param>
        /// <param name="longPathDirectoryService">A longPathDirectoryService instance of <see cref="ILongPathDirectoryService" />.</param>
        /// <param name="longPathFileService">A longPathFileService instance of <see cref="ILongPathFileService" />.</param>
        /// <param name="longPathService">A longPathService instance of <see cref="ILongPathService" />.</param>
        /// <param name="longPathDriveService">A longPathDriveService instance of <see cref="ILongPathDriveService" />.</param>
        public EncryptionService(
            ICryptoManager cryptoManager,
            IFileSystemEntryService fileSystemEntryService,
            IFileSystemSecurityService fileSystemSecurityService,
            ILongPathDirectoryService longPathDirectoryService,
            ILongPathFileService longPathFileService,
            ILongPathService longPathService,
            ILongPathDriveService longPathDriveService)
        {
            // Every dependency is null-checked once here, so the methods below use the fields
            // without further checks.
            _cryptoManager = Guard.EnsureArgumentIsNotNull(cryptoManager);
            _fileSystemEntryService = Guard.EnsureArgumentIsNotNull(fileSystemEntryService);
            _fileSystemSecurityService = Guard.EnsureArgumentIsNotNull(fileSystemSecurityService);
            _longPathDirectoryService = Guard.EnsureArgumentIsNotNull(longPathDirectoryService);
            _longPathFileService = Guard.EnsureArgumentIsNotNull(longPathFileService);
            _longPathService = Guard.EnsureArgumentIsNotNull(longPathService);
            _longPathDriveService = Guard.EnsureArgumentIsNotNull(longPathDriveService);
        }

        /// <summary>
        /// Создает хранилище данных в с заданными параметрами.
        /// </summary>
        /// <param name="vaultPath">Путь к хранилищу данных.</param>
        /// <param name="size">Размер хранилища данных в байтах.</param>
        /// <param name="password">Пароль для доступа к хранилищу данных.</param>
        /// <param name="isAutoActivated">Признак того, что хранилище данных нужно активировать автоматически.</param>
        /// <param name="errorCode">Результат выполнения операции.</param>
        /// <returns>
        /// <c>true</c> если операция выполнена успешно, иначе <c>false</c>.
        /// </returns>
        public bool TryCreateVault(string vaultPath, ulong size, SecureString password, bool isAutoActivated, out VaultOperationResult errorCode)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(vaultPath, "vaultPath must not be null or white space", nameof(vaultPath));
            // Sizes under MinCryptoDiskSize are rejected before any password bytes are produced.
            // The minimum is 10485760 bytes, which is 10 × 1024 × 1024.
            Guard.Argument(size >= MinCryptoDiskSize);

            errorCode = VaultOperationResult.UnknownError;
            // This is a plain byte copy of the password for the native call. It is zeroed in
            // finally even when Create throws, so it does not outlive this method.
            var passwordByteArray = password.ToByteArray();
            try
            {
                errorCode = this._cryptoManager.Create(vaultPath, passwordByteArray, size, isAutoActivated).ToVaultOperationResult();
            }
            finally
            {
                Array.Clear(passwordByteArray, 0, passwordByteArray.Length);
            }

            return errorCode == VaultOperationResult.Ok;
        }

        /// <summary>
        /// Удаляет хранилище данных по заданному пути.
        /// </summary>
        /// <param name="path">Путь к хранилищу данных.</param>
        /// <param name="password">Пароль для доступа к хранилищу данных.</param>
        /// <param name="errorCode">Результат выполнения операции.</param>
        /// <returns>
        /// <c>true</c> если операция выполнена успешно, иначе <c>false</c>.
        /// </returns>
        public bool TryDeleteVault(string path, SecureString password, out VaultOperationResult errorCode)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(path, "path must not be null or white space", nameof(path));

            errorCode = VaultOperationResult.UnknownError;
            // As in creation, the byte copy is cleared in finally whether Delete succeeds, fails
            // or throws.
            var passwordByteArray = password.ToByteArray();
            try
            {
                errorCode = this._cryptoManager.Delete(path, passwordByteArray).ToVaultOperationResult();
            }
            finally
            {
                Array.Clear(passwordByteArray, 0, passwordByteArray.Length);
            }

            return errorCode == VaultOperationResult.Ok;
        }

        /// <summary>
        /// Удаляет хранилище данных из списка хранилищ.
        /// </summary>
        /// <param name="path">Путь к хранилищу данных.</param>
        /// <param name="errorCode">Результат выполнения операции.</param>
        /// <returns>
        /// <c>true</c> если операция выполнена успешно, иначе <c>false</c>.
        /// </returns>
        public bool TryRemoveVaultFromList(string path, out VaultOperationResult errorCode)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(path, "path must not be null or white space", nameof(path));

            // This needs no password, unlike TryDeleteVault. The manager's code is mapped the same
            // way as in the other operations.
            errorCode = this._cryptoManager.RemoveCryptoDiskInfo(path).ToVaultOperationResult();
            return errorCode == VaultOperationResult.Ok;
        }

        /// <summary>
        /// Создает корректный(ые) путь(и) к хранилищу данных для создания хранилища по указанным через параметры задания параметрам.
        /// </summary>
        /// <param name="vaultDirectoryPath">Путь к папке с хранилищем.</param>
        /// <param name="vaultName">Имя хранилища.</param>
        /// <param name="realPath">На выходе контейнит реальный путь до нового хранилища, если исходный путь был некорректен.</param>
        /// <param name="result">Результат создания корректного пути к хранилищу данных.</param>
        /// <returns>
        ///     <c>true</c> Если операция выполнена успешно, иначе <c>false</c>.
        /// </returns>
        public bool TryCreateVaultPath(string vaultDirectoryPath, string vaultName, out string realPath, out CreateVaultPathResult result)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(vaultDirectoryPath, "vaultDirectoryPath must not be null or white space", nameof(vaultDirectoryPath));
            Guard.ArgumentIsNotNullOrWhiteSpace(vaultName, "vaultName must not be null or white space", nameof(vaultName));

            // The directory is validated before the name, so a path with both problems reports
            // ErrorInvalidCharsInPath. realPath is null on this failure and on the next two.
            if (!_longPathService.IsValid(vaultDirectoryPath, LongPathValidationFlags.CheckTraversalAbilityForItsParents | LongPathValidationFlags.MatchServiceToDiskType))
            {
                result = CreateVaultPathResult.ErrorInvalidCharsInPath;
                realPath = null;
                return false;
            }
            if (!_longPathFileService.IsFileNameValid(vaultName, LongPathValidationFlags.CheckTraversalAbilityForItsParents | LongPathValidationFlags.MatchServiceToDiskType))
            {
                result = CreateVaultPathResult.ErrorInvalidCharsInVaultName;
                realPath = null;
                return false;
            }

            // Both parts may pass validation and the factory still refuse their combination. That
            // case is also reported as ErrorInvalidCharsInPath.
            if (!VaultPathFactory.TryCreateVaultPath(vaultDirectoryPath, vaultName, out string vaultPath))
            {
                result = CreateVaultPathResult.ErrorInvalidCharsInPath;
                realPath = null;
                return false;
            }

            // realPath is assigned here, before the remaining checks, so every later return
            // carries it, failures included. The checks below still run on vaultPath, not on the
            // expanded form.
            realPath = _longPathService.TryExpandSubstitutedPath(vaultPath);
            // Network locations are refused before the device and existence checks touch the path.
            if (_longPathService.CanBeNetworkPath(vaultPath))
            {
                result = CreateVaultPathResult.ErrorNetworkPath;
                return false;
            }
            if (!_longPathDriveService.IsDeviceReady(vaultPath))
            {
                result = CreateVaultPathResult.ErrorDeviceNotReady;
                return false;
            }
            // The target must not exist yet. Any existing entry at vaultPath stops creation.
            if (_fileSystemEntryService.Exists(vaultPath))
            {
                result = CreateVaultPathResult.ErrorFileExists;
                return false;
            }

            var vaultParentPath = _longPathService.GetParentPathUnchecked(vaultPath);
            // An empty parent skips both directory creation and the write-access test.
            if (!string.IsNullOrEmpty(vaultParentPath))
            {
                Win32Errors error = default;
                // Missing parent directories are created first, so the write-access test below
                // runs on a directory that exists. Directories created here stay in place if that
                // test then fails.
                if (!this._longPathDirectoryService.TryCreateHierarchically(vaultParentPath, out error))
                {
                    // Only ERROR_ACCESS_DENIED is reported as access denied; every other Win32
                    // error becomes ErrorIO.
                    result = error == Win32Errors.ErrorAccessDenied ? CreateVaultPathResult.ErrorPathAccessDenied : CreateVaultPathResult.ErrorIO;
                    return false;
                }

                var hasAccess = _fileSystemSecurityService.CheckWriteAccessToDirectory(vaultParentPath);
                if (hasAccess != CheckFileSystemSecurityResult.Ok)
                {
                    // The security check uses the same mapping: AccessDenied stays distinct, and
                    // any other non-success result becomes ErrorIO.
                    result = hasAccess == CheckFileSystemSecurityResult.AccessDenied ? CreateVaultPathResult.ErrorPathAccessDenied : CreateVaultPathResult.ErrorIO;
                    return false;
                }
            }

            // The comparison ignores case, so an expansion that differs only in letter case counts
            // as unchanged. When the expansion gives a different location, the result is
            // WarningPathExpanded and realPath holds that location.
            result = string.Equals(vaultPath, realPath, StringComparison.InvariantCultureIgnoreCase)
                ? CreateVaultPathResult.Success
                : CreateVaultPathResult.WarningPathExpanded;
            return true;
        }

        /// <summary>
        /// Возвращает значение, указывающее на наличие достаточного количества свободного места заданного размера на диске.
        /// </summary>
        /// <param name="path">Путь к предполагаемому хранилищу.</param>
        /// <param name="size">Размер хранилища данных.</param>
        /// <returns>
        /// <c>true</c> если на диске достаточно места, иначе <c>false</c>.
        /// </returns>
        public bool IsEnoughDiskSpaceForVault(string path, ulong size)
        {
            // size must already be at least MinCryptoDiskSize. Free space is compared with size
            // exactly as given, with no metadata added. Example: 10485760 bytes requested with
            // 10485759 free gives false.
            Guard.Assert(size >= MinCryptoDiskSize);
            var freeBytesAvailable = (ulong)_longPathDriveService.GetAvailableFreeSpace(path);
            return freeBytesAvailable >= size;
        }

        /// <summary>
        /// Возвращает список хранилищ.
        /// </summary>
        /// <returns>Объект типа <see cref="IList{String}" />.</returns>
        public IList<string> GetVaultList()
        {
            return this._cryptoManager.GetCryptoDiskList();
        }

        /// <summary>
        /// Возвращает свойства хранилища с заданным именем.
        /// </summary>
        /// <param name="name">Имя хранилища данных.</param>
        /// <returns>Структура <see cref="CryptoDiskSettings" />.</returns>
        public CryptoDiskSettings GetVault(string name)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(name, "name must not be null or white space", nameof(name));
            return this._cryptoManager.GetSettings(name);
        }

        /// <summary>
        /// Возвращает букву диска, на котором смонтировано хранилище с данным именем.
        /// </summary>
        /// <param name="name">Имя хранилища данных.</param>
        /// <returns>Строка с именем диска.</returns>
        public char GetDiskLetter(string name)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(name, "name must not be null or white space", nameof(name));
            return this._cryptoManager.GetCryptoDiskVolumeByPath(name);
        }

        /// <summary>
        /// Возвращает приблизительный размер мета-данных для хранилища заданного размера.
        /// </summary>
        /// <param name="vaultSize">Размер хранилища данных в байтах.</param>
        /// <returns>Размер метаданных в байтах.</returns>
        public ulong GetApproxMetadataSize(ulong vaultSize)
        {
            return this._cryptoManager.GetApproxMetadataSize(vaultSize);
        }

        /// <summary>
        /// Открывает хранилище с заданным именем и паролем.
        /// </summary>
        /// <param name="vaultName">Имя хранилища данных.</param>
        /// <param name="password">Пароль для доступа к хранилищу данных.</param>
        /// <param name="errorCode">Результат выполнения операции.</param>
        /// <returns>
        /// <c>true</c> если операция выполнена успешно, иначе <c>false</c>.
        /// </returns>
        public bool TryUnlockVault(string vaultName, SecureString password, out VaultOperationResult errorCode)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(vaultName, "vaultName must not be null or white space", nameof(vaultName));

            // The password byte copy is cleared in finally. errorCode is assigned only when Mount
            // returns; if Mount throws, the out value is never observed.
            var passwordByteArray = password.ToByteArray();
            try
            {
                errorCode = this._cryptoManager.Mount(vaultName, passwordByteArray).ToVaultOperationResult();
            }
            finally
            {
                Array.Clear(passwordByteArray, 0, passwordByteArray.Length);
            }

            return errorCode == VaultOperationResult.Ok;
        }

        /// <summary>
        /// Закрывает хранилище с заданным именем.
        /// </summary>
        /// <param name="vaultName">Имя хранилища данных.</param>
        /// <param name="result">Результат выполнения операции.</param>
        /// <returns>
        /// <c>true</c> если операция выполнена успешно, иначе <c>false</c>.
        /// </returns>
        public bool TryLockVault(string vaultName, out VaultOperationResult result)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(vaultName, "vaultName must not be null or white space", nameof(vaultName));
            // Errors from Unmount come back as a result code; this method does not force the
            // unmount.
            result = this._cryptoManager.Unmount(vaultName).ToVaultOperationResult();

            return result == VaultOperationResult.Ok;
        }

        /// <summary>
        /// Закрывает хранилище с заданным именем принудительно.
        /// </summary>
        /// <param name="vaultName">Имя хранилища данных.</param>
        /// <param name="result">Результат выполнения операции.</param>
        /// <returns>
        /// <c>true</c> если операция выполнена успешно, иначе <c>false</c>.
        /// </returns>
        public bool TryLockVaultForcedly(string vaultName, out VaultOperationResult result)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(vaultName, "vaultName must not be null or white space", nameof(vaultName));

            // This uses ForceUnmount instead of Unmount. The result mapping and the Ok test are
            // the same as in TryLockVault.
            result = this._cryptoManager.ForceUnmount(vaultName).ToVaultOperationResult();

            return result == VaultOperationResult.Ok;
        }

        /// <summary>
        /// Изменяет пароль для доступа к хранилищу.
        /// </summary>
        /// <param name="vaultName">Имя хранилища.</param>
        /// <param name="oldPassword">Старый пароль для доступа к хранилищу.</param>
        /// <param name="newPassword">Новый пароль для доступа к хранилищу.</param>
        /// <returns>
        /// <c>true</c> если операция выполнена успешно, иначе <c>false</c>.
        /// </returns>
        public bool TryChangeVaultPassword(string vaultName, SecureString oldPassword, SecureString newPassword)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(vaultName, "vaultName must not be null or white space", nameof(vaultName));

            var oldPasswordByteArray = oldPassword.ToByteArray();
            // Both password copies exist together for the call and are both cleared in finally.
            // The manager's bool is returned directly, so no result code is available on failure.
            var newPasswordByteArray = newPassword.ToByteArray();
            try
            {
                return this._cryptoManager.ChangePassword(vaultName, oldPasswordByteArray, newPasswordByteArray);
            }
            finally
            {
                Array.Clear(oldPasswordByteArray, 0, oldPasswordByteArray.Length);
                Array.Clear(newPasswordByteArray, 0, newPasswordByteArray.Length);
            }
        }

        /// <summary>
        /// Добавляет в список существующее хранилище.
        /// </summary>
        /// <param name="vaultName">Имя хранилища данных.</param>
        /// <returns>
        /// <c>true</c> если операция выполнена успешно, иначе <c>false</c>.
        /// </returns>
        public bool TryAddExistingVault(string vaultName)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(vaultName, "vaultName must not be null or white space", nameof(vaultName));

            return _cryptoManager.AddExistingCryptoDisk(vaultName);
        }

        /// <summary>
        /// Переименовывает хранилище по указанному пути.
        /// </summary>
        /// <param name="oldVaultName">Старый путь к хранилищу данных.</param>
        /// <param name="newVaultName">Новый путь к хранилищу данных.</param>
        /// <returns>
        /// <c>true</c> если операция выполнена успешно, иначе <c>false</c>.
        /// </returns>
        public bool TryRenameVault(string oldVaultName, string newVaultName)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(oldVaultName, "oldVaultName must not be null or white space", nameof(oldVaultName));
            Guard.ArgumentIsNotNullOrWhiteSpace(newVaultName, "newVaultName must not be null or white space", nameof(newVaultName));

            // Unlike the other operations, exceptions from Rename are caught here, passed to
            // ExceptionPolicy with both names, and turned into false.
            try
            {
                return _cryptoManager.Rename(oldVaultName, newVaultName);
            }
            catch (Exception ex)
            {
                ExceptionPolicy.ProcessExceptionInService(ex, $"Failed to rename vault from \"{oldVaultName}\" to \"{newVaultName}\"");
                return false;
            }
        }

        /// <summary>
        /// Возвращает значение, указывающее, является ли хранилище с заданными параметрами устаревшим.
        /// </summary>
        /// <param name="vaultName">Имя хранилища данных.</param>
        /// <param name="password">Пароль от хранилища данных.</param>
        /// <param name="error">Результат выполнения операции.</param>
        /// <returns><c>true</c>, если хранилище устаревшее, в противном случае <c>false</c>.</returns>
        public bool IsLegacy(string vaultName, SecureString password, out VaultOperationResult error)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(vaultName, "vaultName must not be null or white space", nameof(vaultName));
            Guard.ArgumentIsNotNull(password);

            bool isLegacy;
            // The byte copy is cleared in finally even if the check throws.
            var passwordByteArray = password.ToByteArray();
            try
            {
                error = _cryptoManager.IsLegacyCryptoDisk(vaultName, passwordByteArray, out isLegacy).ToVaultOperationResult();
            }
            finally
            {
                Array.Clear(passwordByteArray, 0, passwordByteArray.Length);
            }
            // The flag is returned whatever error holds. Callers read error to learn whether the
            // check itself succeeded.
            return isLegacy;
        }

        /// <summary>
        /// Конвертирует хранилище с заданным именем.
        /// </summary>
        /// <param name="vaultName">Имя хранилища данных.</param>
        /// <param name="password">Пароль для доступа к хранилищу данных.</param>
        /// <param name="error">Результат выполнения операции.</param>
        /// <returns>
        /// <c>true</c> если операция выполнена успешно, иначе <c>false</c>.
        /// </returns>
        public bool TryConvertVault(string vaultName, SecureString password, out VaultOperationResult error)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(vaultName, "vaultName must not be null or white space", nameof(vaultName));
            Guard.ArgumentIsNotNull(password);

            // This copy is cleared in finally like the other password copies. Success means the
            // manager returned Ok.
            var passwordByteArray = password.ToByteArray();

            try
            {
                error = _cryptoManager.ConvertLegacyCryptoDisk(vaultName, passwordByteArray).ToVaultOperationResult();
            }
            finally
            {
                Array.Clear(passwordByteArray, 0, passwordByteArray.Length);
            }

            return error == VaultOperationResult.Ok;
        }

        /// <summary>
        /// Вычисляет необходимое свободное пространство на диске размещения для преобразования хранилища заданного размера,
        /// </summary>
        /// <param name="vaultName">Имя хранилища данных.</param>
        /// <returns>Необходимое пространство на диске в байтах.</returns>        
        public ulong CalculateRequiredAdditionalDiskSpaceForVaultConversion(string vaultName)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(vaultName, "vaultName must not be null or white space", nameof(vaultName));
                
            return _cryptoManager.CalculateSizeForConvertedDisk(vaultName);
        }

        /// <summary>
        /// Устанавливает или снимает автоактивацию хранилища.
        /// </summary>
        /// <param name="vaultName">Имя хранилища данных.</param>
        /// <param name="autoActivate">Признак того, что хранилище данных нужно активировать автоматически.</param>
        /// <returns>
        /// <c>true</c> если операция выполнена успешно, иначе <c>false</c>.
        /// </returns>
        public bool TrySetAutoActivation(string vaultName, bool autoActivate)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(vaultName, "vaultName must not be null or white space", nameof(vaultName));

            var resultCode = _cryptoManager.SetAutoActivation(vaultName, autoActivate);
            // Missing registry key or value codes are an expected failure and give false. Any code
            // other than these and sOk is flagged by Guard.Assert.
            if (resultCode == ResultCode.sRegKeyMissingValue || resultCode == ResultCode._RegKeyMissingValue || resultCode == ResultCode._RegKeyMissing)
                return false;

            Guard.Assert(resultCode == ResultCode.sOk, $"SetAutoActivation return unexpected error 0x{resultCode:X}");
            return true;
        }

        /// <summary>
        /// Определяет был ли превышен лимит на размер файла, установленный FAT32
        /// </summary>
        /// <param name="path">Путь к файловой системе на которой будет создаваться файл</param>
        /// <param name="size">Размер файла</param>
        /// <returns>true если лимит превышен, иначе false</returns>
        public static bool IsFat32SizeLimitExceeded(string path, ulong size)
        {
            // FAT32 caps a file at uint.MaxValue bytes (4294967295), so any size that fits needs
            // no volume query. Example: 4294967296 bytes goes on to the file-system check.
            if (size <= uint.MaxValue)
                return false;

            var sb = new StringBuilder(255);

            // This resolves the volume mount point for path. 255 is both the buffer capacity and
            // the size passed to the call. On failure the limit counts as not exceeded.
            if (!Kernel32Dll.GetVolumePathName(path, sb, 255u))
                return false;

            uint volumeSerialNumber = 0;
            uint maximumComponentLength = 0;
            FileSystemFlags fileSystemFlags = default;
            var fileSystemNameBuffer = new StringBuilder(255);
            var success = Kernel32Dll.GetVolumeInformation(sb.ToString(), null, 0, ref volumeSerialNumber, ref maximumComponentLength, ref fileSystemFlags,
                fileSystemNameBuffer, 255);
            // A failed volume query also yields false.
            if (!success)
                return false;

            // This is an exact, case-sensitive match on the reported file-system name, so any
            // other name gives false.
            return fileSystemNameBuffer.ToString() == "FAT32";
        }
    }
}
