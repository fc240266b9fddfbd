// Stand-in for the native host's interop layer: the restore tool's native host opens its services
// from config.xml and hands them out here. That host can't be had, so each Create* throws.
using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.Log;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Pure.RestoreTool.NativeInterop
{
    public sealed class NativeServicesProvider
    {
        private readonly string _configPath;

        public NativeServicesProvider(string configPath, bool enableTraces)
        {
            _configPath = configPath ?? throw new ArgumentNullException(nameof(configPath));
            EnableTraces = enableTraces;
        }

        public bool EnableTraces { get; }

        public IServiceLocator CreateServiceLocator() => throw NoHost();

        public IRemoteServiceLocator CreateRemoteServiceLocator() => throw NoHost();

        public ITaskManager CreateTaskManager() => throw NoHost();

        public IEnvironment CreateEnvironment() => throw NoHost();

        public IPragueMessageDispatcher CreatePragueMessageDispatcher() => throw NoHost();

        public IEkaTracer CreateTracer() => throw NoHost();

        private NotSupportedException NoHost() =>
            new NotSupportedException($"The restore tool's native host (configured by '{_configPath}') is not present.");
    }
}
