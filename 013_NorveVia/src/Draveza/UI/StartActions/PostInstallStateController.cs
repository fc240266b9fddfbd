/*
 * Decides once whether this is the first start after install and lets callers wait for the
 * init-mode reset. The constructor asks the resetter a single time and keeps the answer in
 * IsFirstStartAfterInstall, so later reads return that stored value.
 * WaitPostInstallActionsMightBeFinished blocks on the resetter's completion.
 */
namespace NorveVia.Kis.UI.StartActions
{
    using NorveVia.Platform.NativeInterop.Eka.Bl;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;

    public sealed class PostInstallStateController
    {
        private readonly IInitModeResetter _initModeResetter;
        private static readonly ComponentTracer Trace = ComponentTracer.Get("StartupActions");

        public PostInstallStateController(IInitModeResetter initModeResetter)
        {
            Guard.ArgumentIsNotNull(initModeResetter, nameof(initModeResetter));

            this._initModeResetter = initModeResetter;
            this.IsFirstStartAfterInstall = this._initModeResetter.IsFirstStartAfterInstall();
            Trace.TraceInformation($"IsFirstStartAfterInstall {this.IsFirstStartAfterInstall}.");
        }

        public bool IsFirstStartAfterInstall { get; }

        public void WaitPostInstallActionsMightBeFinished()
        {
            this._initModeResetter.WaitResetInitModeCompletion();
        }
    }
}
