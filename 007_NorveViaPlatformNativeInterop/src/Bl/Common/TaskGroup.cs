namespace NorveVia.Platform.NativeInterop.Bl.Common
{
    /// <summary>
    /// Группа задач в которую входят задачи с максимально близким функционалом.
    /// </summary>
    public enum TaskGroup : uint
    {
        /// <summary>
        /// Задачи отвечающие за защиту компьютера и данных пользователя.
        /// </summary>
        eTASK_GROUP_PROTECTION = 0, 

        /// <summary>
        /// Задачи проверки файлов на наличие вредоносных программ.
        /// </summary>
        eTASK_GROUP_AV,

        /// <summary>
        /// Задачи для работы с системой.
        /// </summary>
        eTASK_GROUP_OS,

        /// <summary>
        /// Задачи для контроля доступа к ресурсам.
        /// </summary>
        eTASK_GROUP_UC,
        
        /// <summary>
        /// Задачи защиты от эксплойтов.
        /// </summary>
        eTASK_GROUP_HIPS,

        /// <summary>
        /// Задачи сканирования системы.
        /// </summary>
        eTASK_GROUP_SCAN,

        /// <summary>
        /// Задачи обновления.
        /// </summary>
        eTASK_GROUP_UPDATER, 

        /// <summary>
        /// Задачи архивирования данных.
        /// </summary>
        eTASK_GROUP_BACKUP,

        /// <summary>
        /// Задачи лечения угроз.
        /// </summary>
        eTASK_GROUP_AVZ,

        /// <summary>
        /// Задачи дополнительной самозащиты.
        /// </summary>
        eTASK_GROUP_SW2,

        /// <summary>
        /// Задачи фаервола.
        /// </summary>
        eTASK_GROUP_FW,

        /// <summary>
        /// Задачи enterprise-контроля.
        /// </summary>
        eTASK_GROUP_ENTCONTROL,

        /// <summary>
        /// Vulnerability Assessment task group.
        /// </summary>
        eTASK_GROUP_VA,

        /// <summary>
        /// Задачи шифрования.
        /// </summary>
        eTASK_GROUP_ENCRYPTION,
        
        /// <summary>
        /// Задачи Контроля потребления ресурсов.
        /// </summary>
        eTASK_GROUP_BRINENO,

        /// <summary>
        /// Задачи приватного доступа.
        /// </summary>
        eTASK_GROUP_ZTNA,

        /// <summary>
        /// Функционал не задействован.
        /// </summary>
        eTASK_GROUP_NONE = 0xffff
    }
}
