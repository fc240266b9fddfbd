/*
 * Supplies the current user's encryption settings. The default vault location and size come from
 * expanding environment strings named by constants. The last vault location is read from and saved
 * to registry-backed persistent storage under Constants.UserSettingsPath. When no non-empty last
 * location is stored, the default location is used instead.
 */
namespace NorveVia.Kis.UI.Encryption.Services
{
    using NorveVia.Kis.UI.Encryption.Common;

    using System;
    using System.Globalization;
    using NorveVia.Platform.NativeInterop;
    using NorveVia.Platform.NativeInterop.Eka.Bl;
    using NorveVia.UI.Common.Services;
    using NorveVia.UI.Core;
    using NorveVia.UI.Framework;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Storage;

    /// <summary>
    /// Хранилище настроек пользователя для шифрования
    /// </summary>
    public class EncryptionUserSettingsStorage : PersistentStorageBase
    {
        private readonly IEnvironment _environment;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="environment">объект для взаимодействия с Environment</param>
        /// <param name="driverBlockingsLogFactory">фабрика для создания <see cref="IDriverBlockingsLog"/> </param>
        /// <param name="registry">Объект для работы с реестром</param>
        public EncryptionUserSettingsStorage(IEnvironment environment, Lazy<OptionalService<IDriverBlockingsLog>> driverBlockingsLogFactory, IRegistry registry)
            : base(new RegistryStorageService(Constants.UserSettingsPath, driverBlockingsLogFactory, registry))
        {
            Guard.ArgumentIsNotNull(environment);
            _environment = environment;
        }

        /// <summary>
        /// Путь к хранилищу данных по умолчанию
        /// </summary>
        public string DefaultVaultLocation
        {
            get
            {
                var storedValue = _environment.ExpandEnvironmentString(Constants.DefaultVaultLocationKey);
                // An expansion that returns the key text unchanged means no value was available.
                // The assert flags this, and the next line still returns an empty string so
                // callers never receive the raw key.
                Guard.Assert(storedValue != Constants.DefaultVaultLocationKey);
                return storedValue != Constants.DefaultVaultLocationKey ? storedValue : string.Empty;
            }
        }

        /// <summary>
        /// Размер хранилища данных по умолчанию
        /// </summary>
        public int DefaultVaultSize
        {
            get
            {
                var defSize = _environment.ExpandEnvironmentString(Constants.DefaultVaultSizeKey);
                Guard.Assert(defSize != Constants.DefaultVaultSizeKey);
                // Unlike the location, the size has no fallback, so an unexpanded key or
                // non-numeric text makes int.Parse throw. NumberStyles.Number with invariant
                // formatting accepts group separators, so "1,024" gives 1024.
                return int.Parse(defSize, NumberStyles.Number, NumberFormatInfo.InvariantInfo);
            }
        }


        /// <summary>
        /// Путь последнего хранилища
        /// </summary>
        [PersistentStorage(false, "")]
        public string LastVaultLocation
        {
            get
            {
                var lastPath = Read(() => this.LastVaultLocation);
                // A stored value of length 0 falls back to DefaultVaultLocation, which may itself
                // be an empty string.
                return lastPath.Length > 0 ? lastPath : DefaultVaultLocation;
            }

            // Save uses the same property expression as the Read call in the getter, so both
            // address the same stored value.
            set => Save(() => this.LastVaultLocation, value);
        }
    }
}
