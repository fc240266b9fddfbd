namespace NorveVia.UI.Platform.Reports.Model.DataEncryption {
    /// <summary>
    /// Типы возможных событий в бизнес-логике
    /// </summary>
    public enum EventType {
        /// <summary>
        /// Нет события
        /// </summary>
        None = 0,

        // FLE events
        FLEInitialEncryptionStarted = 1,

        /// <summary>
        /// Папка зашифрована
        /// </summary>
        FLEInitialEncryptionFinished = 2,

        FLEInitialEncryptionInterrupted = 3,

        FLEInitialEncryptionFailed = 4,

        FLEInitialEncryptionResumed = 5,

        FLEFileEncryptionStarted = 101,

        /// <summary>
        /// Файл зашифрован
        /// </summary>
        FLEFileEncryptionFinished = 102,

        FLEFileEncryptionFailed = 103,

        /// <summary>
        /// Файл пропущен
        /// </summary>
        FLEFileSkipped = 104,

        FLEFileEncryptionInterrupted = 105,

        /// <summary>
        /// Создан криптоконтейнер
        /// </summary>
        FLECryptoArchiveCreated = 301,

        /// <summary>
        /// Создание крипторхива отменено
        /// </summary>
        FLECryptoArchiveCreationFailed = 302,

        FLEFileAccessBlocked = 401,

        /// <summary>
        /// Криптоконтейнер запущен в переносном режиме
        /// </summary>
        FLEPortableModeActivated = 501,

        /// <summary>
        /// Отказано в запуске криптоконтейнера в переносном режиме
        /// </summary>
        FLEPortableModeActivationFailed = 502,

        /// <summary>
        /// Криптоконтейнер переведён в нормальный режим
        /// </summary>
        FLEPortableModeDeactivated = 503,

        /// <summary>
        /// Отказано перевода крипторхива в нормальный режим
        /// </summary>
        FLEPortableModeDeactivationFailed = 504,

        // FLDE events
        FLDEDiskEncryptionStarted = 10001,
        FLDEDiskEncryptionFinished = 10002,
        FLDEDiskEncryptionInterrupted = 10003,
        FLDEDiskEncryptionContinue = 10004,
        FLDEDiskEncryptionError = 10005,
        FLDEPolicyRefused = 10006,
        FLDEDiskConversionSkipped = 10007,
        FLDEDiskConversionActiveState = 10008,
        FLDEDiskConversionPassiveState = 10009,
        FLDEEncryptionModuleLoadedSuccessfully = 10010,
        FLDEEncryptionModuleLoadFailed = 10011,
        FLDEPolicyCantBeApplied = 10012,

        // FDE events
        FDEAccountAdded = 20001,        // Account added to system
        FDEAccountDeleted = 20002,      // Account deleted from system
        FDEAccountPasswordChanged = 20003, // Account password changed in system
        FDEAuthSucceeded = 20004,       // User authenticated to system
        FDEAuthFailed = 20005,          // User authentication to system failed
        FDEPasswordRecoverySucceeded = 20006, // Account password reset in system
        FDEPasswordRecoveryFailed = 20007, // Account password reset failed in system
        FDEAccountAddSkippedExists = 20008, // Skipped to add account 'cause it already exists
        FDEAccountReplaceSkippedDoesntExist = 20009, // Skipped to replace account 'cause it doesn't exist
        FDEAccountDeleteSkippedDoesntExist = 20010, // Skipped to delete account 'cause it doesn't exist
        FDEAccountTaskFailed = 20011, // Failed to perform an account task
        FDEUpgradeSucceeded = 20012,    // System was updated
        FDEUpgradeFailed = 20013,       // System update failed
        FDEUpgradeRollbackSucceeded = 20014, // System upgrade failed and was rolled back successfully
        FDEUpgradeRollbackFailed = 20015, // System upgrade failed and couldn't be rolled back
        FDEWindowsRecoveryDriversRenewalFailed = 20016, // Failed to process the settings for access to Windows compatibility mode when using FDE on a volume that Windows auto-recovery
        FDEWindowsRecoveryDriversUninstallFailed = 20017, // Failed to uninstall the drivers for working with Windows compatibility mode using FDE on a volume that Windows auto-recovery

        // Bitlocker events
        BitlockerRecoveryUpdated = 30000,
        BitlockerPasswordUpdated = 30001
    };

    /// <summary>
    /// Тип(причина) события
    /// </summary>
    public enum ReasonType {
        /// <summary>
        /// Неопределенный тип
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// На диске не достаточно места
        /// </summary>
        FLEOutOfSpace,

        /// <summary>
        /// Нет доступа
        /// </summary>
        FLEAccessDenied,

        /// <summary>
        /// Находиться в исключениях
        /// </summary>
        FLEExclusion,

        /// <summary>
        /// Сработало глобальное исключение
        /// </summary>
        FLEGlobalExclusion,

        /// <summary>
        /// Нарушение лицензионного соглашения
        /// </summary>
        FLELicenseViolation,

        /// <summary>
        /// Сработало защиты SelfDefence
        /// </summary>
        FLERedirectionDetected,

        /// <summary>
        /// Процесс шифрования был прерван
        /// </summary>
        FLEEncryptionInterrupted,

        /// <summary>
        /// Завершение работы процесса
        /// </summary>
        FLEShutdown,

        /// <summary>
        /// Отклонен пользователем
        /// </summary>
        FLERefusedByUser,

        /// <summary>
        /// Отмена процесса шифрованя
        /// </summary>
        FLECreationCancelled,

        /// <summary>
        /// Приостоновка работы шифрованя
        /// </summary>
        FLEOperationModeSuspended,

        /// <summary>
        /// Файл заблокирован
        /// </summary>
        FLEFileLocked,

        /// <summary>
        /// Недоступен ключ файла зашифрованного
        /// </summary>
        FLEFileEncryptionKeyIsNotAvailable,

        /// <summary>
        /// Файл не найден
        /// </summary>
        FLEFileNotFound,

        /// <summary>
        /// Заблокированный файл сломал длительную блокировку
        /// </summary>
        FLEFileLockBroken = 16,

        /// <summary>
        /// Изменилась политика
        /// </summary>
        FLEPolicyChanged,

        /// <summary>
        /// Завершение работы процесса из-за низкого питания
        /// </summary>
        FLEBatteryPower,

        /// <summary>
        /// Порушенна целостность
        /// </summary>
        FLEConsistencyCheckFailed,

        /// <summary>
        /// Файл зашифровал винда
        /// </summary>
        FLEFileEncryptedByWindows,

        // FLDE events reasones
        /// <summary>
        /// Недостаточно прав, не установлен Crypto Module
        /// </summary>
        FLDECryptoModuleNotInstalled,

        /// <summary>
        /// Не смог сохранить данные о шифровании - не получил, не прочитал профиль шифрования, нет доступа и т.д.
        /// </summary>
        FLDEFailedToStoreRecoveryInfo,

        /// <summary>
        /// Не удалось подключиться к сервису шифрования.
        /// </summary>
        FLDECryptoServiceNotAccessible,

        /// <summary>
        /// Сервис шифрования вернул ошибку, что у клиента недостаточно привилегий.
        /// </summary>
        FLDECryptoServiceAccessDenied,

        /// <summary>
        /// Не удалось связаться с сервисом шифрования.
        /// </summary>
        FLDECryptoServiceResponseCorrupted,

        /// <summary>
        /// Не удалось связаться с сервисом шифрования.
        /// </summary>
        FLDECryptoServiceWrongProtocolVersion,

        /// <summary>
        /// Указан как недоступный сервисом шифрования.
        /// </summary>
        FLDECryptoServiceInvalidData,

        /// <summary>
        /// Файл зашифровать нельзя, тк файловая система не поддерживается
        /// </summary>
        FLEUnsupportedFileSystem,

        /// <summary>
        /// Отказано в шифровании "чужого" устройства
        /// </summary>
        FLEAlienDevice,

        // FDE events reasones
        /// <summary>
        /// Политика была изменена
        /// </summary>
        FDEPolicyChanged = 101,

        /// <summary>
        /// Процесс прервался из за отсутствия питания (сам комп выключился или сгорела батарейка)
        /// </summary>
        FDEPowerFailure,    // It will be rarely

        /// <summary>
        /// Завершение процесса закончилось крахом
        /// </summary>
        FDEProductTerminated, // Intermediate; in case of suspicions - after boot, set as crash (?)

        /// <summary>
        /// Найдены битые сектора
        /// </summary>
        FDEBadSectorsFound,

        /// <summary>
        /// Обработка диска недоступна
        /// </summary>
        FDESCIsUnavailable,

        /// <summary>
        /// Диск защищен от записи (USB-принтер с CD-диском, который права на запись блочит)
        /// </summary>
        FDEWriteProtectedDiskDetected,

        /// <summary>
        /// В FDE-разделе оказался сторонний загрузчик
        /// </summary>
        FDEIncompatibleBootLoader,

        /// <summary>
        /// Нельзя шифровать диск этого типа (сетевой диск или оптическое устройство)
        /// </summary>
        FDEUnsupportedDriveType,

        /// <summary>
        /// Нельзя шифровать диск, который подключён с этого интерфейса
        /// </summary>
        FDEUnsupportedDriveConnection,

        /// <summary>
        /// Intel Rapid Start не выключен
        /// </summary>
        FDEIntelRapidStartPartition,

        /// <summary>
        /// Система на неподдерживаемом разделе (например, WindowsToGo или Dynamic)
        /// </summary>
        FDEUnsupportedPartitioning = 1010,  // New in 8.1

        /// <summary>
        /// На диске недостаточно свободного места
        /// </summary>
        FDENotEnoughFreeSpace,  // New in 8.1

        /// <summary>
        /// Обнаружен динамический диск
        /// </summary>
        FDEDynamicDiskDetected,

        /// <summary>
        /// На диске нестандартный размер сектора
        /// </summary>
        FDENonStandardSectorSizeDetected,

        /// <summary>
        /// Некорректный/отсутствует лицензионный ключ шифрования тома
        /// </summary>
        FDEIncorrectLicense,

        /// <summary>
        /// Windows спросила, нужно ли восстановить FDE-том (сломанное FDE-юзспейс)
        /// </summary>
        FDERecoveryNeeded,

        /// <summary>
        /// Значительно сдвинуты данные для решения диско-ошибки с DDP  (+нужен ли рестарт после?)
        /// </summary>
        FDEFDEMetaDataMoved,

        /// <summary>
        /// Еще какая непонятная ошибка
        /// </summary>
        FDEUnknownError,  // New in 8.1

        /// <summary>
        /// Диск не пошифровался, потому что тот диск в списке исключений (CryptoSceletons)
        /// </summary>
        FDEExcluded,

        /// <summary>
        /// Нет активных пользователей
        /// </summary>
        FDENoActiveUsers,  // New in 8.1

        /// <summary>
        /// PBA (Pre Boot Authentication) не
        /// </summary>
        FDEPBAIncompatible,  // New in 8.1

        /// <summary>
        /// Внутренняя ошибка, требуется перезагрузить
        /// </summary>
        FDEInternaErrorRestart,   // Required for switching status from LicenseViolation to ApplicationRestartRequired

        /// <summary>
        /// Ошибка проверки SID, комп не тот - то FDE диск был перемещен с одного рабочего места на другое
        /// </summary>
        FDESIDValidation,   // It will be rarely

        /// <summary>
        /// Не получилось прочитать SID пользователя (как-то слабо верится)
        /// </summary>
        FDECannotGetUserSID,   // It will be rarely

        /// <summary>
        /// Не получилось расшифровать пароль пользователя (как-то слабо верится)
        /// </summary>
        FDEPasswordDecryption,  // It will be rarely

        /// <summary>
        /// Внутренняя ошибка в диск-рекавери
        /// </summary>
        FDEInternaErrorDiskRecovery,   // Required for switching status from LicenseViolation to ApplicationRestartRequired

        /// <summary>
        /// В списке пользователей не должно быть пустых логинов
        /// </summary>
        FDECannotEmptyUsers,  // New in 10

        /// <summary>
        /// Дубликат логина в списке пользователей
        /// </summary>
        FDEDuplicateAccount,

        /// <summary>
        /// Пользователь подключился с очередной ошибкой по паролю (получил паническое сообщение "Неправильный пароль")
        /// </summary>
        FDELoginByPassword,

        /// <summary>
        /// Пользователь подключился с очередной ошибкой по токену
        /// </summary>
        FDELoginByToken,

        /// <summary>
        /// Ошибка иницилизации PBA из-за выполнения MPU
        /// </summary>
        FDEBlockedByUpdate,

        /// <summary>
        /// Ядру FDE нужно перезагрузиться
        /// </summary>
        FDECryptoModuleKernelNeedReboot,

        /// <summary>
        /// Ошибка иницилизации обновления FDE диска
        /// </summary>
        FDEUpgradeInitiationFailed,      // New in 11

        /// <summary>
        /// Нельзя обновить FDE диск из-за его PBA
        /// </summary>
        FDEUpgradePBAIncompatible,      // New in 11

        /// <summary>
        /// Ошибка завершения обновления FDE диска
        /// </summary>
        FDEUpgradeCompletionFailed,

        /// <summary>
        /// From here on, every value is explicit. 1073..1100 are unused, and the next block starts
        /// at 1101.
        /// </summary>
        FDEBitlockerEncryptionDetected = 1050,

        FDEBitlockerFeatureNotInstalled = 1051,

        FDEFDEEncryptionDetected = 1052,

        FDEBitlockerNotSupported = 1053,

        FDEBitlockerTPMNotFound = 1054,

        FDEBitlockerUnsupportedAuthenticationMethod = 1055,

        FDEBitlockerFailedToPrepare = 1056,

        FDEBitlockerFailedToInitiateHardwareTest = 1057,

        FDEBitlockerVolumeLocked = 1058,

        FDEBitlockerVolumeEncryptionIncompatible = 1059,

        FDEBitlockerVolumeProtectionDisabled = 1060,

        FDEBitlockerSystemVolumeNotReady = 1061,

        FDEBitlockerVolumeDecryptionInProgress = 1062,

        FDEBitlockerInvalidPinOrPasswordLength = 1063,

        FDEBitlockerNoPrebootKeyboardDetected = 1064,

        FDEFDEAuditFailed = 1065,

        FDEBitlockerVolumeAccessDenied = 1066,

        FDEFDENotInstalled = 1067,

        FDEMultiDiskOS = 1068,

        FDEBitlockerUIRequestsForbiddenServerOS = 1069,

        FDEBitlockerRecoveryRemovableDriveNotFound = 1070,

        FDEBitlockerBootableCDDetected = 1071,

        FDEUnsupportedPrebootPlatform = 1072,

        FDEDomainControllerError = 1101,

        FDEBitlockerFailedToStoreRecoveryKey = 1102,

        FDEBitlockerUnsupportedWindowsEdition = 1103,

        FDEThirdPartyLoadersAreNotTrusted = 1104,

    };

    /// <summary>
    /// Типы состояния обработки диска
    /// </summary>
    public enum OperationType {
        /// <summary>
        /// Нет операции над диском
        /// </summary>
        None = 0,

        /// <summary>
        /// Производится шифрование диска
        /// </summary>
        Encryption,

        /// <summary>
        /// Производится расшифрование диска
        /// </summary>
        Decryption,

        /// <summary>
        /// Производится перешифрование диска
        /// </summary>
        Reecryption, // it's certainly should be Re-encryption, but that's to match the console

        /// <summary>
        /// Производится обновление диска FDE
        /// </summary>
        Upgrade,
    };

    /// <summary>
    /// Типы шифрования/дешифрования диска
    /// </summary>
    public enum EncryptionType {
        /// <summary>
        /// Нет диска / шифрования
        /// </summary>
        None = 0,

        /// <summary>
        /// Шифрование ФайлОвое
        /// </summary>
        FLE,

        /// <summary>
        /// Шифрование ДискОвое
        /// </summary>
        FDE,
    };

    /// <summary>
    /// Типы отчётов шифрования данных (ФайловО-Директорийное и Диско-ОБъёмное)
    /// </summary>
    public enum EncryptionReportType {
        FDE = 0,    // Full-Disk Encryption
        FLE = 1,    // File-Level Encryption
        Pta = 2     // pre-boot and patch events (LocalizedDataEncryption); next free value
    }

    /// <summary>
    /// Типы дисков шифрования
    /// </summary>
    public enum DiskType {
        /// <summary>
        /// Нет диска
        /// </summary>
        None = 0,

        /// <summary>
        /// Несъёмный
        /// </summary>
        Fixed,

        /// <summary>
        /// Съёмный
        /// </summary>
        Removable,

        /// <summary>
        /// Правоустанавливающий
        /// </summary>
        Token,
    };
}
