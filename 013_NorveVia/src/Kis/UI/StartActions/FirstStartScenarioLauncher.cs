/*
 * Decides whether the first-run startup scenario should run and, once it has run, marks it done.
 * The decision is computed on the first read of NeedToStart from the install state, the startup
 * type, whether the first window was already shown, EULA acceptance and the silent-update wizard
 * state. The services are injected as Lazy, so none is resolved before that read.
 * StartScenarioImpl replaces the cached decision with false and calls SetFirstWindowShown, the
 * same flag the decision reads.
 */
using System;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate;
using NorveVia.UI.Core.Agreements;
using NorveVia.Kis.UI.Agreements.Tfu.Common.Services;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.StartActions
{
    public sealed class FirstStartScenarioLauncher : BaseStartupScenarioLauncher
    {
        public FirstStartScenarioLauncher(
            Lazy<IInitModeResetter> initModeResetter,
            ShowStartupWindowStage showStartupWindowStage,
            Lazy<AgreementsManager> agreementsManager,
            Lazy<IInitModeFirstWindowInfo> initModeFirstWindowInfo,
            Lazy<ISilentUpdateService> silentUpdateService)
        {
            Guard.ArgumentIsNotNull(initModeResetter, nameof(initModeResetter));
            Guard.ArgumentIsNotNull(showStartupWindowStage, nameof(showStartupWindowStage));
            Guard.ArgumentIsNotNull(agreementsManager, nameof(agreementsManager));
            Guard.ArgumentIsNotNull(initModeFirstWindowInfo, nameof(initModeFirstWindowInfo));
            Guard.ArgumentIsNotNull(silentUpdateService, nameof(silentUpdateService));

            _initModeFirstWindowInfo = initModeFirstWindowInfo;
            // Runs once, on the first NeedToStart read; the result is then cached for the life of
            // this Lazy.
            _needToStart = new Lazy<bool>(() =>
            {
                var isFirstStartAfterInstall = initModeResetter.Value.IsFirstStartAfterInstall();
                var startupType = showStartupWindowStage.CurrentStartupType;

                var isFirstWindowShown = initModeFirstWindowInfo.Value.IsFirstWindowShown();
                var isStartAfterTfu = silentUpdateService.Value.GetTfuWizardMode() != TfuWizardMode.None;
                var needToShowMainWindowAfterTfu = silentUpdateService.Value.ShouldAutoShowMainWindow();
                Trace.TraceInformation($"{nameof(isStartAfterTfu)}: {isStartAfterTfu}, " +
                    $"{nameof(needToShowMainWindowAfterTfu)}: {needToShowMainWindowAfterTfu}");

                // Every condition must hold: first start after install, first window not yet
                // shown, default startup type, EULA accepted, and either no TFU wizard mode or the
                // update service asking for the main window. Example: after a TFU where
                // ShouldAutoShowMainWindow is false, this returns false even on a first start.
                if (isFirstStartAfterInstall &&
                    !isFirstWindowShown
                    && startupType == ShowStartupWindowStage.StartupType.Default
                    && agreementsManager.Value.IsAgreementAccepted(AgreementType.Eula)
                    && (!isStartAfterTfu || needToShowMainWindowAfterTfu))
                {
                    Trace.TraceInformation("Need start startup scenario during first start");
                    return true;
                }

                Trace.TraceInformation($"Not first start of product. IsFirstStartAfterInstall - {isFirstStartAfterInstall}, IsFirstWindowShown - {isFirstWindowShown}");
                return false;
            });
        }

        /// <summary>
        /// Overrides the base default, so this scenario waits until the product is loaded.
        /// </summary>
        public override StartupScenarioStartTime StartTime { get; } = StartupScenarioStartTime.AfterProductIsLoaded;

        public override bool NeedToStart => _needToStart.Value;

		protected override Task StartScenarioImpl()
		{
            // Swapping the Lazy makes NeedToStart false for this instance from now on, so a later
            // Start call skips the scenario.
            _needToStart = new Lazy<bool>(() => false);

            _initModeFirstWindowInfo.Value.SetFirstWindowShown();

		    // Null matches what the base Start returns when the scenario is skipped; the work
		    // above finishes before returning.
		    return null;
		}

        private Lazy<bool> _needToStart;

        private Lazy<IInitModeFirstWindowInfo> _initModeFirstWindowInfo;

        private static readonly ComponentTracer Trace = ComponentTracer.Get("StartupActions");
    }
}
