/*
 * Registry-backed key-value storage under a given root path. It reports any exception the base
 * storage hands to OnException through the service exception policy.
 */
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Storage;
using NorveVia.UI.Framework.Storage.KeyValue;
using System;

namespace NorveVia.Ksde.UI.Services
{
    public class RegistryStorageService : RegistryKeyValueStorage
    {
        public RegistryStorageService(string root, IRegistry registry)
            : base(root, registry)
        {
        }

        protected override void OnException(Exception exception, string message) =>
            ExceptionPolicy.ProcessExceptionInService(exception, message);
    }
}
