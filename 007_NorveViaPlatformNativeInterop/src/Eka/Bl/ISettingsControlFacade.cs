using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Exports, imports and upgrades product settings through files. Every call reports its outcome
    /// as a ResultCode rather than by throwing.
    /// </summary>
    [Interface(Id = 0x50dffdf3)]
    public interface ISettingsControlFacade : IUnknownInterface, IDisposable
    {
        /// <summary>
        /// Экспортирует текущие настройки в файл
        /// </summary>
        /// <param name="settingsFileName">Имя файла для экспорта (обязательный параметр, не может быть null или пустым)</param>
        /// <returns>Код результата операции</returns>
        ResultCode Export(string settingsFileName);

        /// <summary>
        /// Экспортирует текущие настройки для ParCtl аккаунта в файл
        /// </summary>
        /// <param name="settingsFileName">Имя файла для экспорта (обязательный параметр, не может быть null или пустым)</param>
        /// <param name="userId">ID Пользователя (обязательный параметр, не может быть null или пустым)</param>
        /// <returns>Код результата операции</returns>
        ResultCode ExportParCtlAccount(string settingsFileName, string userId);

        /// <summary>
        /// Импортирует настройки для ParCtl аккаунта из файла
        /// </summary>
        /// <param name="settingsFileName">Имя файла для импорта (обязательный параметр, не может быть null или пустым)</param>
        /// <param name="userId">ID Пользователя (обязательный параметр, не может быть null или пустым)</param>
        /// <returns>Код результата операции</returns>
        ResultCode ImportParCtlAccount(string settingsFileName, string userId);

        /// <summary>
        /// Обновляет настройки из файла
        /// </summary>
        /// <param name="settingsFileName">имя файла для апдейта</param>
        /// <param name="settingsUpgradeMode">значения см. в Norvevia.Platform.NativeInterop.Eka.ConfParser.FileService.IConfFileServiceSettingsUpgrade.UpgradeMode</param>
        ResultCode Upgrade(string settingsFileName, uint settingsUpgradeMode);
    }
}
