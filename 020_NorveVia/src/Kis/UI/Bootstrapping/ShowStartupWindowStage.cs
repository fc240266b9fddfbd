using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Bootstrapping.StartupWindow;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Bootstrapping
{
    /// <summary>
    /// Decides from the start string how the UI shows itself, then shows the startup window,
    /// unless the product asked the UI to stay hidden until a navigation request comes.
    /// </summary>
    public sealed class ShowStartupWindowStage : BaseInitializationStage
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Bootstrapper");

        public enum StartupType
        {
            Default,
            HideUntilNavigate,
            UninstallSurvey
        }

        /// <summary>
        /// Default until the stage has run.
        /// </summary>
        public StartupType CurrentStartupType { get; private set; } = StartupType.Default;

        /// <summary>
        /// Called once a navigation has shown a window: from then on the UI starts as usual.
        /// </summary>
        public void ResetStartupTypeToDefault()
        {
            Tracer.TraceInformation($"Startup type {CurrentStartupType} -> {StartupType.Default}");
            CurrentStartupType = StartupType.Default;
        }

        protected override void Run(IUnityContainer container)
        {
            var parameters = container.Resolve<ShellStartupParameters>();
            CurrentStartupType = GetStartupType(parameters);
            Tracer.TraceInformation($"Startup type: {CurrentStartupType}");

            if (CurrentStartupType == StartupType.HideUntilNavigate)
                return;

            // The startup actions may wait for the user; the stage does not wait for them.
            container.Resolve<StartupActionsWindowProviderBase>().ShowAsync();
        }

        /// <summary>
        /// "hideuntilnavigate" (the product's first start) wins over "-uninstallsurveynavigate".
        /// </summary>
        private static StartupType GetStartupType(ShellStartupParameters parameters)
        {
            if (parameters.IsFirstRun)
                return StartupType.HideUntilNavigate;

            return parameters.IsUninstallationSurvey ? StartupType.UninstallSurvey : StartupType.Default;
        }
    }
}
