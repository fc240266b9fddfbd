/*
 * Looks up process information by pid through IProcessInfoProvider and inherits the name and
 * module resolution from the base class. An undefined pid returns an empty option without any
 * lookup. A lookup that does not return sOk logs a warning with the pid in hexadecimal and also
 * returns empty.
 */
using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.UI.Core.ApplicationControl;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Platform.Services.ApplicationControl;

namespace NorveVia.UI.Platform.Services.Alerts.Services
{
    public sealed class InfoByPidProvider : InfoByPidProviderBase
    {
        public InfoByPidProvider([NotNull] IProcessInfoProvider processInfoProvider, [NotNull] IApplicationInfoProvider applicationInfoProvider) :
            base(applicationInfoProvider)
        {
            Guard.ArgumentIsNotNull(processInfoProvider);
            _processInfoProvider = processInfoProvider;
        }

        public override Option<ProcessInfo> TryGetProcessInfo(ulong pid)
        {
            if (pid == PragueProcess.Undefined)
                return Option.None<ProcessInfo>();

            var result = _processInfoProvider.GetProcessInfoByPid((int)pid, out var processInfo);
            if (result == ResultCode.sOk)
            {
                return Option.Some(processInfo);
            }
            Tracer.TraceWarning($"Can't get information about process with pid 0x{pid:X}, {result}");
            return Option.None<ProcessInfo>();
        }

        public string GetApplicationName(ulong pid)
        {
            // Unlike TryGetApplicationName, this asserts that a name was found, so callers should
            // pass only pids that resolve to an application.
            var appName = TryGetApplicationName(pid);
            Guard.Assert(appName.HasValue, "appName.HasValue");
            return appName.Value;
        }

        private readonly IProcessInfoProvider _processInfoProvider;
    }
}
