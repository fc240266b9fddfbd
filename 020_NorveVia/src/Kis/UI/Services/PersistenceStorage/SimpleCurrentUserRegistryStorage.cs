/*
 * Gives key-value storage over the current user's product registry path. Exceptions reported
 * through the OnException hook go to the service exception policy, and the message argument is not
 * passed on.
 */
using System;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Storage;
using NorveVia.UI.Framework.Storage.KeyValue;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.Services.PersistenceStorage
{
    public class SimpleCurrentUserRegistryStorage : KeyValueStorageExtension
    {
        public SimpleCurrentUserRegistryStorage() 
            : base(new RegistryStorage()) { }

        private class RegistryStorage : RegistryKeyValueStorage
        {
            /// <summary>
            /// IRegistry is fetched from the locator at construction, so it must be registered
            /// before this type is created.
            /// </summary>
            public RegistryStorage()
                : base(Constants.CurrentUserProductRegistryPath, ServiceLocator.GetService<IRegistry>()) { }

            protected override void OnException(Exception exception, string message)
            {
                ExceptionPolicy.ProcessExceptionInService(exception);
            }
        }
    }
}
