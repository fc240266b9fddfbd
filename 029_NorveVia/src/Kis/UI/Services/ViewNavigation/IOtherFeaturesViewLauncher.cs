/*
 * Declares one navigation contract that UI code uses to open windows, dialogs, wizards and
 * settings pages for many product features. Callers depend on this interface rather than on the
 * concrete views. Every member returns void except ShowRebootConfirmationView, whose bool result
 * is the only outcome a caller can read back. Some members pass context into the view they open:
 * purchase scenarios, optional navigation parameter dictionaries, a settings value paired with a
 * deferred-changes model, or callback and scenario objects.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.PasswordProtection;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.Wizards.ResetSettings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Services.Configurable;
namespace NorveVia.Kis.UI.Services.ViewNavigation {
    public interface IOtherFeaturesViewLauncher {
       
        void ShowUninstallSurvey();        
        void ShowAdditionalProtectionSettings();        
        void ShowCheckHostsWindow();        
        void ShowDeviceGuardWarning();        
        /// <summary>
        /// The path is the only input this view receives, and the signature places no limit on it,
        /// such as requiring an existing file.
        /// </summary>
        void ShowFileAdvisor(string path);        
        void ShowFileShredderDialog();
        
        /// <summary>
        /// Показать окно с уведомлениями для режима игры
        /// </summary>
        void ShowGamingModeNotification(GamingModeNotification notification);
        
        /// <summary>
        /// Takes the promo scenario type through its fully qualified interop namespace, along with
        /// the name of a detected browser that the caller must supply.
        /// </summary>
        void ShowInstallZalsalio(Platform.NativeInterop.Eka.Kis.Ui.ZalsalioPromoScenario zalsalioPromoScenario, string detectedBrowserName);        
        void ShowWhoCalls();

        void ShowDownloadSafeKids();
        
        void ShowLimitedSupportWarning();        
        void ShowMailAntiVirusSettings();        
        void ShowNotDefaultSecurityApplicationWarning();
        
        /// <summary>
        /// Открыть окно создания пароля для разграничения доступа
        /// </summary>
        void ShowPasswordCreationPage();

        void ShowPassKeySetupPage();
        
        /// <summary>Открыть окно изменения настроек пользователя</summary>
        /// <param name="principalSettings">Пользовательские настройки для редактирования</param>
        /// <param name="defferedChangesViewModel">Внешний viewModel модальности с обёрнутыми изменениями настроек</param>
        void ShowPrincipalSettings(PrincipalSettingsViewModelBase principalSettings, IDefferedChangesViewModel defferedChangesViewModel);
        
        void ShowPasswordManagerIntegrationPage();
        
        /// <summary>
        /// Открыть окно разграничения доступа
        /// </summary>
        void ShowPasswordSettings();
        
        /// <summary>
        /// Отобразить попап с предложением перезагрузиться
        /// </summary>
        bool ShowRebootConfirmationView();
        
        void ShowRebootPage();

        /// <summary>
        /// Показать окно мастера сброса настоек до стандартных
        /// </summary>
        void ShowResetSettingsWizard(ResetSettingsWizardOptions resetSettingsWizardOptions);
        
        void ShowSafeKids();
        
        /// <summary>
        /// Показать страницу исключений виртуальной клавиатуры
        /// </summary>
        /// <param name="settings">Общие настройки</param>
        /// <param name="defferedChangesViewModel">Модель отложенных изменений</param>
        void ShowSecureKeyboardExclusions(ICommitableConfigurableValue<UserSettings> settings, IDefferedChangesViewModel defferedChangesViewModel);
        
        void ShowSettingsPage();
        void ShowPerformanceSettingsPage();
        void ShowDeviceProtectionSettingsCatalogPage();
        void ShowPerformanceSettingsCatalogPage();
        void ShowPrivacySettingsCatalogPage();
        void ShowPremiumServicesSettingsCatalogPage();        
        void ShowAdditionalSettingsPage();        
        void ShowInterfaceSettingsPage();        
        void ShowNetworkSettingsPage();        
        void ShowReportsAndQuarantineSettingsPage();        
        void ShowSettingsControlPage();        
        /// <summary>
        /// Opens settings at a tab chosen by a SettingsTabId value, whereas the parameterless
        /// settings members near it each target one fixed page.
        /// </summary>
        void ShowSettings(SettingsTabId tabId);        
        void ShowThreatsAndExclusionsSettings();
        
        void ShowPasswordSettingsOnInterfaceSettings();        
        void ShowSelfDefenceSettingsPage();        
        void ShowWeakSettingsScanSettings();        
        void ShowSystemWatcherSettings();
        
        void ShowVpn();        
        void ShowVpnAdvancedSettings();
        
        void ShowWeakSettingsList();

        void ShowRemoteControlDetectionList();
        
        void ShowWeakSettingsScanPage();        
        void ShowWindowsTroubleshootingWizard();
        
        void ShowPerformanceTools();        
        /// <summary>
        /// The type argument picks the tile by its WPF control type, and the where clause makes the
        /// compiler reject any type that does not derive from System.Windows.Controls.UserControl.
        /// </summary>
        void ShowPerformanceTile<T>() where T : System.Windows.Controls.UserControl;        
        /// <summary>
        /// Unlike ShowSpeedUpComputer below, this takes no purchase scenario.
        /// </summary>
        void ShowSpeedUpComputerLaunch();
        
        void ShowSpeedUpComputer(PurchaseScenario scenario);        
        void ShowOldPrograms();        
        /// <summary>
        /// navigationContextParameters defaults to null, so a call with only a scenario compiles.
        /// Keys are strings and values are untyped objects, so caller and view must agree on key
        /// names and value types.
        /// </summary>
        void ShowBigFiles(PurchaseScenario scenario, Dictionary<string, object> navigationContextParameters = null);        
        void ShowIgnoredBigFiles();        
        /// <summary>
        /// Same optional, untyped parameter dictionary as ShowBigFiles, with the same agreement on
        /// keys and types between caller and view.
        /// </summary>
        void ShowDuplicateFiles(PurchaseScenario scenario, Dictionary<string, object> navigationContextParameters = null);
        
        void ShowSmartHome();

        /// <summary>
        /// Both arguments are interfaces. Because the method returns void, any result can only
        /// travel back through its arguments, such as the callback object.
        /// </summary>
        void ShowIncompatibleSoftwareWizard(
            IIncompatibleSoftwareControllerCallback callback,
            IInteractiveIncompatibleSoftwareScannerScenario scenario);

        void ShowScamProtectionFeatures();
    }
}
