/*
 * Resolves process details from a unique pid through IProcessInfoProvider and returns Option
 * values instead of failing. It also derives a module file path from the base class's
 * TryGetModuleInfo. AiAgentAlertsDetector walks parent links with TryGetProcessInfo and stops at
 * parent 0, which matches the zero check here.
 */
#nullable enable
namespace NorveVia.Kis.UI.Alerts.Services
{
    using System.IO;
    using NorveVia.Kis.UI.Services.Interfaces;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
    using NorveVia.UI.Framework.Eka.Extensions.Optional;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Platform.Services.Alerts.Services;

    public class InfoByUniquePidProvider : InfoByPidProviderBase
    {
        private readonly IProcessInfoProvider _processInfoProvider;

        public InfoByUniquePidProvider(IProcessInfoProvider processInfoProvider, IApplicationInfoProvider applicationInfoProvider)
            : base(applicationInfoProvider)
        {
            Guard.ArgumentIsNotNull(processInfoProvider);

            _processInfoProvider = processInfoProvider;
        }

        public override Option<ProcessInfo> TryGetProcessInfo(ulong pid)
        {
            // Pid zero returns none without calling the provider and without logging a warning.
            if (pid == 0)
            {
                return Option.None<ProcessInfo>();
            }

            var result = _processInfoProvider.GetProcessInfo(pid, out var info);
            if (result == ResultCode.sOk)
            {
                return Option.Some(info);
            }

            // The pid is logged in hex; for example, 255 is shown as 0xFF.
            Tracer.TraceWarning($"Can't get information about process with unique pid 0x{pid:X}, {result}");
            return Option.None<ProcessInfo>();
        }

        public Option<string> TryGetFilePath(ulong pid)
        {
            // Lift projects the module info to its Path, so a missing module yields an empty
            // Option.
            return TryGetModuleInfo(pid).Lift(moduleInfo => moduleInfo.Path);
        }
    }
}
