/*
 * Turns a process id into module information and a display name. Subclasses supply the process
 * lookup, and the shared code chains its result to the application info provider through Option
 * values using Chain and Lift. Two special pids are handled before any lookup: Undefined yields no
 * name, and Unknown yields a localized placeholder.
 */
using System.IO;
using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.UI.Core.ApplicationControl;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.ApplicationControl;

namespace NorveVia.UI.Platform.Services.Alerts.Services
{
    public abstract class InfoByPidProviderBase
    {
        [NotNull]
        public abstract Option<ProcessInfo> TryGetProcessInfo(ulong pid);

        public Option<ModuleInfo> TryGetModuleInfo(ulong pid)
        {
            // The process info supplies the AppId, the application info provider maps that AppId
            // to application info, and ExecModuleInfo is taken from the result.
            return TryGetProcessInfo(pid)
                .Chain(
                    processInfo => _applicationInfoProvider.TryGetApplicationInfo(processInfo.AppId))
                .Lift(applicationInfo => applicationInfo.ExecModuleInfo);
        }

        public Option<string> TryGetApplicationName(ulong pid)
        {
            switch (pid)
            {
                case PragueProcess.Undefined:
                    return Option.None<string>();

                case PragueProcess.Unknown:
                    // The Unknown pid gets the "AppNameUnknown" string from the "Alerts" resources
                    // instead of any process lookup.
                    return Option.Some(LocalizedResourcesProvider.GetResourceString("AppNameUnknown", "Alerts", false));

                default:
                    return TryGetModuleInfo(pid)
                        .Lift(
                            moduleInfo =>
                            {
                                var description = moduleInfo.VersionInfo.Description;
                                // A blank version description falls back to the module's file
                                // name. For example, a module at a path ending in tool.exe with an
                                // empty description yields "tool.exe".
                                return string.IsNullOrWhiteSpace(description)
                                    ? Path.GetFileName(moduleInfo.Path)
                                    : description;
                            });
            }
        }

        /// <summary>
        /// One tracer for the ApplicationControl component is created per instance and is protected
        /// so that subclasses can log lookup failures.
        /// </summary>
        protected readonly ComponentTracer Tracer = ComponentTracer.Get("ApplicationControl");

        protected InfoByPidProviderBase([NotNull] IApplicationInfoProvider applicationInfoProvider)
        {
            Guard.ArgumentIsNotNull(applicationInfoProvider);
            _applicationInfoProvider = applicationInfoProvider;
        }

        private readonly IApplicationInfoProvider _applicationInfoProvider;
    }
}
