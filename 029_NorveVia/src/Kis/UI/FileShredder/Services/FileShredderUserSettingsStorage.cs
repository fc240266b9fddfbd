namespace NorveVia.Kis.UI.FileShredder.Services
{
    using System;
    using System.Linq.Expressions;
    using NorveVia.UI.Common.Services;

    using NorveVia.Platform.NativeInterop.Eka.Bl;
    using NorveVia.UI.Core;
    using NorveVia.UI.Framework.Eka.UtilityServices;
    using NorveVia.UI.Framework.Storage;
    using NorveVia.UI.Framework.Storage.KeyValue;
    using NorveVia.Kis.UI.Encryption.Common;

    /// <summary>
	/// Класс хранения пользовательских настроек шредера файлов в реестре
	/// </summary>
	public class FileShredderUserSettingsStorage : PersistentStorageBase
    {
        /// <summary>
        /// Конструктор класса
        /// </summary>
        public FileShredderUserSettingsStorage(Lazy<OptionalService<IDriverBlockingsLog>> driverBlockingsLogFactory, IRegistry registry)
            : base(new RegistryStorageService(Constants.UserSettingsPath, driverBlockingsLogFactory, registry))
        {
        }

        /// <summary>
        /// Последний выбранный способ удаления файлов.
        /// </summary>
        public WipeMethod LastWipeMethod
        {
            // The stored integer is cast without checking. A value that has no WipeMethod member
            // comes back as that raw number.
            get { return (WipeMethod)WipeMethodAsInteger; }
            set { WipeMethodAsInteger = (int)value; }
        }
        /// <summary>
        /// Последний выбранный способ удаления файлов.
        /// </summary>
        [PersistentStorage(false, 0)]
        private int WipeMethodAsInteger
        {
            // The lambda names the property for the storage and is not evaluated here, so the
            // getter does not call itself.
            get { return Read(() => WipeMethodAsInteger); }
            set { Save(() => WipeMethodAsInteger, value); }
        }
    }
}
