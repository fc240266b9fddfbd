using System;
using System.Diagnostics.CodeAnalysis;
using NorveVia.UI.Core.Statistic;
using NorveVia.Platform.NativeInterop.Eka.Ucp.UcpClient;

namespace NorveVia.Kis.UI.Licensing.Services
{
    /// <summary>
    /// Устройство с установленным на него продуктом. Т.е. список устройств = список продуктов для продента и дистракта в рамках одного лицензионного ключа
    /// </summary>
    /// <remarks>
    /// Example
    /// {
    ///     "hardwareId": "string",
    ///     "groupId": "string",
    ///     "osType": 0,
    ///     "osVersion": "string",
    ///     "deviceType": 0,
    ///     "deviceName": "string",
    ///     "deviceAlias": "string",
    ///     "registrationTime": 0,
    ///     "isNewDevice": true,
    ///     "isThisDevice": true,
    ///     "services": [
    ///         {
    ///             "installedService": 0,
    ///             "isConfirmed": true
    ///         }
    ///     ]
    /// }
    /// </remarks>
    [UiEventStatistics(Send = Send.Yes)]
    public sealed record ConnectedDevice
    {
        /// <summary>
        /// Идентификатор устройства для Perseus (либо для NoLP - GroupId)
        /// </summary>
        public required string HardwareId { get; init; }

        /// <summary>
        /// Идентификатор устройства для NoLP
        /// </summary>
        public required string GroupId { get; init; }

        /// <summary>
        /// Тип ОС на устройства
        /// </summary>
        public OsType OsType { get; init; }

        /// <summary>
        /// Версия операционной системы на устройстве
        /// </summary>
        public string? OsVersion { get; init; }

        /// <summary>
        /// Тип устройства
        /// </summary>
        public DeviceType DeviceType { get; init; }

        /// <summary>
        /// Имя устройства
        /// </summary>
        public required string DeviceName { get; init; }

        /// <summary>
        /// Алиас устройства
        /// </summary>
        public string? DeviceAlias { get; init; }

        /// <summary>
        /// Время регистрации в Perseus в формате UnixTimeMs
        /// </summary>
        public DateTime RegistrationTime { get; init; } = DateTime.MinValue;

        /// <summary>
        /// Новое устройство?
        /// </summary>
        public bool IsNewDevice => DateTime.Now - RegistrationTime < TimeSpan.FromDays( 7 );

        /// <summary>
        /// Текущее устройство?
        /// </summary>
        public bool IsThisDevice { get; init; } = false;

        /// <summary>
        /// Установленные на продукта. Список сервисов, зашитый внутри каждого продукта.
        /// В текущий версии динамический сервис не поддерживается, потому что мы работаем с UCP.
        /// </summary>
        public required ServiceInstallation[] Services { get; init; }
    }
}

namespace NorveVia.Kis.UI.Licensing.Services
{
    /// <summary>
    /// Установленный на устройство сервис/компонент
    /// </summary>
    /// <param name="InstalledService">Наименование установленного компонента</param>
    /// <param name="IsConfirmed">Подтверден факт установки сервиса</param>
    public sealed record class ServiceInstallation(
        ServiceId InstalledService,
        bool IsConfirmed );
}
