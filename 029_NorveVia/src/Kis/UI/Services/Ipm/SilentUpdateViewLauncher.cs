/*
 * Opens the silent update cleanup warning window through the window launcher. Its view model is
 * built from the container with the trace folder and report type passed in.
 */
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Core.Navigation;
using NorveVia.Kis.UI.Agreements.Tfu.Common.Services;
using NorveVia.Kis.UI.Ipm.SilentUpdate.View;
using NorveVia.Kis.UI.Ipm.SilentUpdate.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Platform.Services.ViewNavigation;
using System;

namespace NorveVia.Kis.UI.Services.Ipm
{
    public sealed class SilentUpdateViewLauncher : ISilentUpdateViewLauncher
    {
        private readonly IUnityContainer _container;
        private readonly Lazy<WindowLauncher> _windowLauncher;
        private readonly Lazy<VisibleWindows> _visibleWindows;
        private readonly Lazy<ViewNavigationEvents> _viewNavigationEvents;
        private readonly Lazy<ISilentUpdateService> _silentUpdateService;

        public SilentUpdateViewLauncher(IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(container, nameof(container));
            _container = container;
            // Each service is resolved from the container on the first use of Value, not at
            // construction. Lazy's default mode makes that resolution happen once, even under
            // concurrent access.
            _windowLauncher = new Lazy<WindowLauncher>(container.Resolve<WindowLauncher>);
            _visibleWindows = new Lazy<VisibleWindows>(container.Resolve<VisibleWindows>);
            _viewNavigationEvents = new Lazy<ViewNavigationEvents>(container.Resolve<ViewNavigationEvents>);
            _silentUpdateService = new Lazy<ISilentUpdateService>(container.Resolve<ISilentUpdateService>);
        }

        public void ShowTfuTroubleshootWindow(ReportType reportType, string traceFolder)
        {
            // The override names must match the view model's constructor parameter names, since
            // Unity matches ParameterOverride by name. The view model is built inside this factory
            // delegate, which is passed to the launcher rather than run here.
            _windowLauncher.Value.ShowWindow<SilentUpdateCleanupWarning, SilentInstallCleanupWarningViewModel>(
                () => _container.Resolve<SilentInstallCleanupWarningViewModel>(
                    new ParameterOverride("traceFolder", traceFolder),
                    new ParameterOverride("reportType", reportType)));
        }
    }
}
