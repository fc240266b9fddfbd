/*
 * Opens the PLC settings and configuration edit pages in the main window by passing every request
 * to NavigationInMainWindow. Pages that need no input are shown by view type alone. Pages that
 * need data are built together with their view model through the Unity container held by this
 * instance, and the caller's values are handed in alongside. Both collaborators are set once in
 * the constructor and cannot be replaced afterwards.
 */
using System;
using NorveVia.Kes.UI.Scan.UserControls.Plc;
using NorveVia.Kes.UI.Scan.View.Plc;
using NorveVia.Kes.UI.Scan.ViewModel.Plc;
using NorveVia.Kes.UI.Settings.ViewModel.Plc;
using NorveVia.Kis.UI.Scan;
using NorveVia.Kis.UI.Scan.View;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.UserControls;
using NorveVia.Platform.NativeInterop.Eka.PlcChecker;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kes.UI.Plc
{
    /// <summary>
    /// Вспомогательный класс для отделения интерфейсов администрирования PLC от базовых
    /// реализаций SharedPlcs.dll, которая может загружаться в другие процессы вместо
    /// серверного KesUi.dll
    /// </summary>
    public sealed class PlcViewLauncher
    {
        /// <summary>
        /// Each argument goes through the IsNotNull guard before it is stored.
        /// </summary>
        public PlcViewLauncher(IUnityContainer container, NavigationInMainWindow navigationInMainWindow)
        {
            _container = container.IsNotNull();
            _navigationInMainWindow = navigationInMainWindow.IsNotNull();
        }

        public void ShowPlcInvestigateTaskSettings()
        {
            _navigationInMainWindow.ShowInMainWindow<NorveVia.Kes.UI.Settings.View.Plc.PlcInvestigateTaskSettingsPage>();
        }

        public void ShowPlcConfigEditPage(ICommitableViewModel commitableViewModel, PlcConfig plcConfig, Action<PlcConfig> commitCallback)
        {
            // DependencyOverride matches by type, so the container uses the caller's plcConfig and
            // commitCallback instead of resolving its own. The parameter built from
            // commitableViewModel is passed with them.
            _navigationInMainWindow.ShowInMainWindow<Settings.View.Plc.PlcConfigEditPage, PlcConfigEditViewModel>(_container,
                ConfirmationSettingsControl.CreateNavigationParameter(commitableViewModel),
                new DependencyOverride<PlcConfig>(plcConfig),
                new DependencyOverride<Action<PlcConfig>>(commitCallback));
        }

        public void ShowPlcIntegrityCheckTaskSettings()
        {
            _navigationInMainWindow.ShowInMainWindow<NorveVia.Kes.UI.Settings.View.Plc.PlcIntegrityCheckTaskGeneralSettingsPage>();
        }

        public void ShowPlcCheckerTaskSettings(
            ICompatibilityLayerSettings<PlcCheckerSettings> plcCheckerSettings)
        {
            // This page gets its settings object as a typed navigation argument, not as a
            // DependencyOverride.
            _navigationInMainWindow.ShowInMainWindow<NorveVia.Kes.UI.Settings.View.Plc.PlcIntegrityCheckTaskSettingsPage, NorveVia.Kes.UI.Settings.ViewModel.Plc.PlcIntegrityCheckTaskSettingsViewModel, ICompatibilityLayerSettings<PlcCheckerSettings>>(_container,
                plcCheckerSettings);
        }

        /// <summary>
        /// Works like ShowPlcConfigEditPage, but the overrides are typed for PlcCheckerConfig and
        /// Action&lt;PlcCheckerConfig&gt;.
        /// </summary>
        public void ShowPlcCheckerConfigEditPage(ICommitableViewModel commitableViewModel, PlcCheckerConfig plcConfig, Action<PlcCheckerConfig> commitCallback)
        {
            _navigationInMainWindow.ShowInMainWindow<Settings.View.Plc.PlcCheckerConfigEditPage, PlcCheckerConfigEditViewModel>(_container,
                ConfirmationSettingsControl.CreateNavigationParameter(commitableViewModel),
                new DependencyOverride<PlcCheckerConfig>(plcConfig),
                new DependencyOverride<Action<PlcCheckerConfig>>(commitCallback));
        }

        /// <summary>
        /// Used only by the ShowInMainWindow overloads that build a view model. The pages opened
        /// without arguments do not use it.
        /// </summary>
        private readonly IUnityContainer _container;
        private readonly NavigationInMainWindow _navigationInMainWindow;
    }
}
