namespace NorveVia.UI.Platform.Reports.Model.Antispam
{
#region [Generated code]
    /// <summary>
    /// Тип события журнала категории ApplicationControlReportCategory.
    /// </summary>
    public enum ApplicationControlEventType
    {
        /// <summary>
        /// Исполняемый файл добавлен в доверенную группу.
        /// </summary>
        AppPlacedInTrustedGroup = 401,

        /// <summary>
        /// Исполняемый файл добавлен в группу с ограниченным доверием.
        /// </summary>
        AppPlacedInLimitedGroup = 402,

        /// <summary>
        /// Применено правило контроля активности.
        /// </summary>
        AppActivityRuleApplied = 403,

        /// <summary>
        /// Обработан объект.
        /// </summary>
        AV_ObjectProcessed = 301,

        /// <summary>
        /// Обнаружен вредоносный код.
        /// </summary>
        AV_MalwareDetected = 302,

        /// <summary>
        /// Обнаружен условно-опасный код.
        /// </summary>
        AV_RiskwareDetected = 303,

        /// <summary>
        /// Объект вылечен.
        /// </summary>
        AV_ObjectCured = 306,

        /// <summary>
        /// Объект удален.
        /// </summary>
        AV_ObjectDeleted = 307,

        /// <summary>
        /// Копия объекта помещена в резервное хранилище.
        /// </summary>
        AV_ObjectBackuped = 308,

        /// <summary>
        /// Не удалось поместить копию объекта в резервное хранилище.
        /// </summary>
        AV_ObjectNotBackupped = 310,

        /// <summary>
        /// Объект не вылечен.
        /// </summary>
        AV_NotDisinfected = 312,

        /// <summary>
        /// Не удалось удалить объект.
        /// </summary>
        AV_CantBeDeleted = 313,

        /// <summary>
        /// Объект не обработан.
        /// </summary>
        AV_ObjectNotProcessed = 314,

        /// <summary>
        /// Объект пропущен.
        /// </summary>
        AV_ObjectSkipped = 315,

        /// <summary>
        /// Ошибка при обработке объекта.
        /// </summary>
        eNotify_AV_ProcessingError = 317,

        /// <summary>
        /// Обнаружен составной (архивированный) объект.
        /// </summary>
        eNotify_AV_ArchiveDetected = 318,

        /// <summary>
        /// Обнаружен упакованный объект.
        /// </summary>
        eNotify_AV_PackedObjectDetected = 319,

        /// <summary>
        /// Обнаружен зашифрованный объект.
        /// </summary>
        eNotify_AV_ObjectEncrypted = 320,

        /// <summary>
        /// Обнаружен поврежденный объект.
        /// </summary>
        eNotify_AV_ObjectDamaged = 321,

        /// <summary>
        /// Обнаружен зашифрованный составной объект.
        /// </summary>
        eNotify_AV_ArchiveWithPasswordDetected = 322,

        /// <summary>
        /// Объект будет удален при перезагрузке.
        /// </summary>
        eNotify_AV_ObjectWillBeDeletedOnReboot = 323,

        /// <summary>
        /// Объект будет вылечен при перезагрузке.
        /// </summary>
        eNotify_AV_ObjectWillBeCuredOnReboot = 324,

        /// <summary>
        /// Объект заменен на вылеченный.
        /// </summary>
        eNotify_AV_ObjectOvewrittenByCured = 327,

        /// <summary>
        /// Объект переименован.
        /// </summary>
        eNotify_AV_ObjectRenamed = 329,

        /// <summary>
        /// Доступ к объекту разрешен.
        /// </summary>
        eNotify_AV_Allowed = 330,

        /// <summary>
        /// Доступ к объекту запрещен.
        /// </summary>
        eNotify_AV_Denied = 331,

        /// <summary>
        /// Объект может быть информационной угрозой.
        /// </summary>
        eNotify_AV_PossibleThreat = 332,

        /// <summary>
        /// Объект восстановлен из резервного хранилища.
        /// </summary>
        eNotify_AV_ObjectRestoredFromBackup = 335,

        /// <summary>
        /// Не удалось восстановить объект из резервного хранилища.
        /// </summary>
        eNotify_AV_ObjectNotRestoredFromBackup = 336,

        /// <summary>
        /// Объект заверен KSN.
        /// </summary>
        eNotify_AV_ObjectTrustedByKpsn = 340,

        /// <summary>
        /// Объект заблокирован.
        /// </summary>
        AAC_Blocked = 501,

        /// <summary>
        /// Объект пропущен.
        /// </summary>
        AAC_Skipped = 502,

        /// <summary>
        /// AК разрешил осуществить запуск объекта по просьбе пользователя.
        /// </summary>
        AAC_FakeAK_UserRequest = 503,

        /// <summary>
        /// Приложение находится в черном списке.
        /// </summary>
        AMSI_AppBlackListed = 2200,

        /// <summary>
        /// Event codes are matched to the numeric values stored in the log, so this value must not
        /// be renumbered or reused. Changing it would make existing entries read back as a
        /// different type or as an unnamed number. Members are grouped by range: 3xx for antivirus,
        /// 4xx for application groups and rules, 5xx for AAC, and 22xx for AMSI. This entry follows
        /// AMSI_AppBlackListed (2200) as 2201. A new code should stay unique within the enum,
        /// because two members with the same value are indistinguishable once stored, and
        /// Enum.ToString may then return either name.
        /// </summary>
        AMSI_Reported = 2201,
    }
#endregion
}
