/*
 * Registry-backed key-value storage whose only added behaviour is in OnException. The error first
 * goes to the service exception policy. Then, if a driver-blockings log was supplied and its
 * service is available, the latest driver blockings are fetched, kept in a static field and their
 * count traced.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.DriverBlocking;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Storage;
using NorveVia.UI.Framework.Storage.KeyValue;

namespace NorveVia.UI.Common.Services
{
    public class RegistryStorageService : RegistryKeyValueStorage
    {
        private readonly Lazy<OptionalService<IDriverBlockingsLog>> _driverBlockingsLog;
        /// <summary>
        /// Static, so the last fetched list is shared by every instance and replaced on each
        /// exception handled with an available log.
        /// </summary>
        private static IList<DriverBlocking>? _blocks;
        
        public RegistryStorageService(string root, IRegistry registry)
            : base(root, registry)
        {
        }

        public RegistryStorageService(string root, Lazy<OptionalService<IDriverBlockingsLog>> driverBlockingsLogFactory, IRegistry registry)
            : this(root, registry)
        {
            _driverBlockingsLog = Guard.EnsureArgumentIsNotNull(driverBlockingsLogFactory);
        }

        protected override void OnException(Exception exception, string message)
        {
            ExceptionPolicy.ProcessExceptionInService(exception, message);
            // The two-argument constructor leaves the log unset, hence the null check.
            if (_driverBlockingsLog != null && _driverBlockingsLog.Value.IsAvailable)
            {
                var blocks = _driverBlockingsLog.Value.ServiceInstance.GetLastBlockings();
                _blocks = blocks;
                Trace.TraceError($"Total driver blocks: {blocks.Count}");
            }
        }
        
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Common");
    }
}
