namespace NorveVia.Platform.NativeInterop.Bl.ProductUpdate
{
    /// <summary>
    /// Категории ошибок продуктового обновления
    /// </summary>
    public enum ProductUpdateErrorCategory : uint
    {
        /// <summary>
        /// Нет ошибки
        /// </summary>
        Success = 0,
        /// <summary>
        /// Обновление прервано пользователем
        /// </summary>
        UserCancel = 1,
        /// <summary>
        /// Нет доступа к источнику распространения обновления
        /// </summary>
        CannotAccessDistr = 2,
        /// <summary>
        /// Дефект в полученных файлах обновления
        /// </summary>
        FilesCorrupted = 3,
        /// <summary>
        /// Полученные файлы необновления не подписаны доверенной подписью
        /// </summary>
        FilesNotSigned = 4,
        /// <summary>
        /// Не достаточно прав для выполнения установки обновления
        /// </summary>
        NotAdmin = 5,
        /// <summary>
        /// Не выполнены необходимые предусловия установки обновления
        /// </summary>
        Prerequisites = 6,
        /// <summary>
        /// Ошибка установки средствами MSI
        /// </summary>
        MsiError = 7,
        /// <summary>
        /// Нет достаточного места на диске
        /// </summary>
        OutOfSpace = 8,
        /// <summary>
        /// Прочие ошибки
        /// </summary>
        UnknownError = 9,
        /// <summary>
        /// Продукт несовместим с платформой
        /// </summary>
        IncompatibleSoftware = 10,
        /// <summary>
        /// Не установлен/Устарел .Net 
        /// </summary>
        DotNetInstallFailed = 11,
        /// <summary>
        /// Thirdparty activation fails on upgrade.
        /// </summary>
        SubscriptionActivationError = 12,
    };
}
