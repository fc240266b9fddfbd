/*
 * Registers one part of KisModule's views, view models and services on the shared _container
 * field. Each private method covers one product area and gives each type a lifetime. Most
 * registrations are fixed when the method runs. The compromised-accounts helpers instead install
 * factories that check product features on every resolve and pick a full, free or manual-check
 * variant at that moment. The safe-mode helper decides once, when it registers. Small predicates
 * read feature flags from IProductFeaturesProvider or from the module's fields, and the factories
 * and registration code call them.
 */
using Microsoft.Practices.Prism.Modularity;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Threading;
using NorveVia.Kis.UI.AccessLogging.Services;
using NorveVia.Kis.UI.AccessLogging.ViewModel;
using NorveVia.Kis.UI.Activation;
using NorveVia.Kis.UI.ActivationRevampCommands.Dialogs.SubscriptionDetails.View;
using NorveVia.Kis.UI.ActivationRevampCommands.Dialogs.SubscriptionDetails.ViewModel;
using NorveVia.Kis.UI.AntiTheft.Services;
using NorveVia.Kis.UI.AntiTheft.View.ActivationPages;
using NorveVia.Kis.UI.AntiTheft.View.FullModePages;
using NorveVia.Kis.UI.AntiTheft.ViewModels.ActivationPages;
using NorveVia.Kis.UI.AntiTheft.ViewModels.FullModePages;
using NorveVia.Kis.UI.ApplicationControl;
using NorveVia.Kis.UI.ApplicationControl.Settings.View;
using NorveVia.Kis.UI.ApplicationControl.Settings.ViewModel;
using NorveVia.Kis.UI.PatchManagement.UpdateList.View;
using NorveVia.Kis.UI.PatchManagement.UpdateList.ViewModel;
using NorveVia.Kis.UI.AsyncRequests.Alerts;
using NorveVia.Kis.UI.AsyncRequests.Common;
using NorveVia.Kis.UI.AsyncRequests.Queues;
using NorveVia.Kis.UI.AsyncRequests.Requests;
using NorveVia.Kis.UI.AntiBanner.AntiBannerManagement.AntiBannerManagement.View;
using NorveVia.Kis.UI.AntiBanner.AntiBannerManagement.AntiBannerManagement.ViewModel;
using NorveVia.Kis.UI.AntiBanner.AntiBannerSettingsPage.View;
using NorveVia.Kis.UI.AntiBanner.AntiBannerSettingsPage.ViewModel;
using NorveVia.Kis.UI.AntiBanner.PauseDialogs.Common.View;
using NorveVia.Kis.UI.AntiBanner.PauseDialogs.Common.ViewModels;
using NorveVia.Kis.UI.AntiBanner.PauseDialogs.Settings.View;
using NorveVia.Kis.UI.AntiBanner.PauseDialogs.Settings.ViewModels;
using NorveVia.Kis.UI.AntiBanner.Services;
using NorveVia.Kis.UI.AntiBanner.View;
using NorveVia.Kis.UI.AntiBanner.ViewModel;
using NorveVia.Kis.UI.Anything;
using NorveVia.Kis.UI.BLConnector;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.Services;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.View;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.ViewModel;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.View;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.Services;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.View;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.ViewModel;
using NorveVia.Kis.UI.CompromisedAccounts.Notifications.View;
using NorveVia.Kis.UI.CompromisedAccounts.Notifications.ViewModel;
using NorveVia.Kis.UI.Controls.ControlsAndPanels.Anything.View.Controls;
using NorveVia.Kis.UI.Controls.ControlsAndPanels.Anything.ViewModel.Controls;
using NorveVia.Kis.UI.Dashboard.View;
using NorveVia.Kis.UI.Dashboard.ViewModel;
using NorveVia.Kis.UI.DeepDisinfection;
using NorveVia.Kis.UI.Extenders.Accessory;
using NorveVia.Kis.UI.Extenders.Favorites.Services;
using NorveVia.Kis.UI.Extenders.Favorites.Settings.View;
using NorveVia.Kis.UI.Extenders.Favorites.Settings.ViewModel;
using NorveVia.Kis.UI.Extenders.Favorites.ViewModel;
using NorveVia.Kis.UI.Extenders.Favorites.Widget.View;
using NorveVia.Kis.UI.Extenders.Favorites.Widget.ViewModel;
using NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.View;
using NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.View.Panels;
using NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel;
using NorveVia.Kis.UI.HomeDeviceProtection.Services;
using NorveVia.Kis.UI.HomeDeviceProtection.Services.Interfaces;
using NorveVia.Kis.UI.Infrastructure.Common;
using NorveVia.Kis.UI.Interactive.View;
using NorveVia.Kis.UI.Interactive.ViewModel;
using NorveVia.Kis.UI.LicensingReminder.BLConnector;
using NorveVia.Kis.UI.ManageOtherProducts.OpenPorts.ViewModel;
using NorveVia.Kis.UI.NetworkMonitor.Commands.Sensors;
using NorveVia.Kis.UI.NetworkMonitor.Restore;
using NorveVia.Kis.UI.NetworkMonitor.Sensors.Api.TcpIp;
using NorveVia.Kis.UI.NetworkMonitor.Sensors.pcap;
using NorveVia.Kis.UI.NetworkMonitor.Services;
using NorveVia.Kis.UI.NetworkMonitor.Services.Interfaces;
using NorveVia.Kis.UI.NetworkMonitor.View;
using NorveVia.Kis.UI.NetworkMonitor.View.Dialogs;
using NorveVia.Kis.UI.NetworkMonitor.View.WindowStates;
using NorveVia.Kis.UI.NetworkMonitor.ViewModel;
using NorveVia.Kis.UI.NetworkMonitor.ViewModel.Dialogs;
using NorveVia.Kis.UI.NetworkMonitor.ViewModel.WindowStates;
using NorveVia.Kis.UI.NotificationCenter.Reminders;
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Kis.UI.NotificationCenter.Service.Interfaces;
using NorveVia.Kis.UI.NotificationCenter.View.Notifications;
using NorveVia.Kis.UI.NotificationCenter.ViewModel.Notifications;
using NorveVia.Kis.UI.ParentalControl.BL;
using NorveVia.Kis.UI.ParentalControl.Services;
using NorveVia.Kis.UI.ParentalControl.Services.KidsDashboard;
using NorveVia.Kis.UI.ParentalControl.Settings.View;
using NorveVia.Kis.UI.ParentalControl.Settings.ViewModel;
using NorveVia.Kis.UI.ParentalControl.Shared.WebFilter.Services;
using NorveVia.Kis.UI.ParentalControl.View;
using NorveVia.Kis.UI.ParentalControl.View.PasswordProtection;
using NorveVia.Kis.UI.ParentalControl.View.Reports.Parts.ActivityWarning;
using NorveVia.Kis.UI.ParentalControl.View.Reports.Parts.BadMediaContent;
using NorveVia.Kis.UI.ParentalControl.View.Reports.Parts.LastActivity;
using NorveVia.Kis.UI.ParentalControl.View.Reports.Parts.Searches;
using NorveVia.Kis.UI.ParentalControl.View.Reports.Parts.TimeLimitAndActivityPeriod;
using NorveVia.Kis.UI.ParentalControl.View.Reports.Parts.Websites;
using NorveVia.Kis.UI.ParentalControl.View.Reports.Parts.Youtube;
using NorveVia.Kis.UI.ParentalControl.ViewModel;
using NorveVia.Kis.UI.ParentalControl.ViewModel.PasswordProtection;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Reports;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.BadMediaContent;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.LastActivity;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.Searches;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.TimeLimitAndActivityPeriod;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.Websites;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.Youtube;
using NorveVia.Kis.UI.ProductCommands;
using NorveVia.Kis.UI.ProtectionScore.Services;
using NorveVia.Kis.UI.ProtectionScore.Services.DynamicOnsRecommendations;
using NorveVia.Kis.UI.ProtectionScore.Services.ProtectionScoreStates;
using NorveVia.Kis.UI.ProtectionScore.Services.Restore.Backup.Serialization;
using NorveVia.Kis.UI.ProtectionScore.View;
using NorveVia.Kis.UI.ProtectionScore.View.Recommendations;
using NorveVia.Kis.UI.ProtectionScore.View.Recommendations.DynamicOnsRecommendations;
using NorveVia.Kis.UI.ProtectionScore.ViewModel;
using NorveVia.Kis.UI.ProtectionScore.ViewModel.DynamicOnsRecommendations;
using NorveVia.Kis.UI.RemoteControlDetection.View;
using NorveVia.Kis.UI.RemoteControlDetection.ViewModel;
using NorveVia.Kis.UI.Report.Service;
using NorveVia.Kis.UI.Report.View;
using NorveVia.Kis.UI.Report.ViewModel;
using NorveVia.Kis.UI.Rescue;
using NorveVia.Kis.UI.Rescue.View;
using NorveVia.Kis.UI.Rescue.ViewModel;
using NorveVia.Kis.UI.Restore;
using NorveVia.Kis.UI.Restore.View;
using NorveVia.Kis.UI.Restore.ViewModel;
using NorveVia.Kis.UI.SafeKids.GamePlaytimeMonitor.View;
using NorveVia.Kis.UI.SafeKids.GamePlaytimeMonitor.ViewModel;
using NorveVia.Kis.UI.SafeKids.Integration.View;
using NorveVia.Kis.UI.SafeKids.Integration.ViewModel;
using NorveVia.Kis.UI.SafeKids.Settings.View;
using NorveVia.Kis.UI.SafeKids.Settings.ViewModel;
using NorveVia.Kis.UI.SafeMode.View;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.LocalDataCollector;
using NorveVia.Kis.UI.Services.LocalDataCollector.Tasks;
using NorveVia.Kis.UI.Wizards.CalculateSystemSpeedLimit.Services;
using NorveVia.Kis.UI.Services.Threats;
using NorveVia.Kis.UI.Services.Updater;
using NorveVia.Kis.UI.Settings.Service;
using NorveVia.Kis.UI.Settings.View;
using NorveVia.Kis.UI.Settings.View.Bases;
using NorveVia.Kis.UI.Settings.View.Deprecated.SpamFiltering;
using NorveVia.Kis.UI.Settings.View.Deprecated.VirusScan;
using NorveVia.Kis.UI.Settings.View.General;
using NorveVia.Kis.UI.Settings.View.General.AdvancedProtection;
using NorveVia.Kis.UI.Settings.View.General.Notifications;
using NorveVia.Kis.UI.Settings.View.General.SelfProtection;
using NorveVia.Kis.UI.Settings.View.General.Sounds;
using NorveVia.Kis.UI.Settings.View.GenerateActivationCode;
using NorveVia.Kis.UI.Settings.View.GenerateSupportInfo;
using NorveVia.Kis.UI.Settings.View.GeoLocation;
using NorveVia.Kis.UI.Settings.View.ManageSettings;
using NorveVia.Kis.UI.Settings.View.ManageSettings.LoadSettings;
using NorveVia.Kis.UI.Settings.View.ManageSettings.PasswordDialog;
using NorveVia.Kis.UI.Settings.View.Protection.AntiSpam;
using NorveVia.Kis.UI.Settings.View.Protection.BankCardDetection;
using NorveVia.Kis.UI.Settings.View.Protection.ComponentControl;
using NorveVia.Kis.UI.Settings.View.Protection.ComponentControl.ApplicationControl;
using NorveVia.Kis.UI.Settings.View.Protection.ComponentControl.ComponentControl;
using NorveVia.Kis.UI.Settings.View.Protection.ComponentControl.ComponentControl.Dialog;
using NorveVia.Kis.UI.Settings.View.Protection.DataEncryption;
using NorveVia.Kis.UI.Settings.View.Protection.HomeDeviceProtection;
using NorveVia.Kis.UI.Settings.View.Protection.MailProtection;
using NorveVia.Kis.UI.Settings.View.Protection.Network;
using NorveVia.Kis.UI.Settings.View.Protection.Network.Dialogs;
using NorveVia.Kis.UI.Settings.View.Protection.NetworkAttackBlocker;
using NorveVia.Kis.UI.Settings.View.Protection.WebCamDetection;
using NorveVia.Kis.UI.Settings.View.Protection.WebMails;
using NorveVia.Kis.UI.Settings.View.Protection.WebProtection;
using NorveVia.Kis.UI.Settings.View.Protection.AntiTheft;
using NorveVia.Kis.UI.Settings.View.Protection.PatchManagement;
using NorveVia.Kis.UI.Settings.View.SettingPages;
using NorveVia.Kis.UI.Settings.View.Tasks;
using NorveVia.Kis.UI.Settings.View.Tasks.FullScan;
using NorveVia.Kis.UI.Settings.View.Tasks.OnDemand;
using NorveVia.Kis.UI.Settings.View.Threats;
using NorveVia.Kis.UI.Settings.View.WebFilter;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.Settings.ViewModel.Deprecated.SpamFiltering;
using NorveVia.Kis.UI.Settings.ViewModel.Deprecated.VirusScan;
using NorveVia.Kis.UI.Settings.ViewModel.General;
using NorveVia.Kis.UI.Settings.ViewModel.General.AdvancedProtection;
using NorveVia.Kis.UI.Settings.ViewModel.General.Notifications;
using NorveVia.Kis.UI.Settings.ViewModel.General.SelfProtection;
using NorveVia.Kis.UI.Settings.ViewModel.General.Sounds;
using NorveVia.Kis.UI.Settings.ViewModel.GenerateActivationCode;
using NorveVia.Kis.UI.Settings.ViewModel.GenerateSupportInfo;
using NorveVia.Kis.UI.Settings.ViewModel.GeoLocation;
using NorveVia.Kis.UI.Settings.ViewModel.ManageSettings;
using NorveVia.Kis.UI.Settings.ViewModel.ManageSettings.LoadSettings;
using NorveVia.Kis.UI.Settings.ViewModel.ManageSettings.LoadSettings.Processors;
using NorveVia.Kis.UI.Settings.ViewModel.ManageSettings.PasswordDialog;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.AntiSpam;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.BankCardDetection;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.ComponentControl;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.ComponentControl.ApplicationControl;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.ComponentControl.ComponentControl;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.DataEncryption;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.HomeDeviceProtection;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.MailProtection;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.Network;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.Network.Dialogs;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.NetworkAttackBlocker;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.WebCamDetection;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.WebMails;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.WebProtection;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.AntiTheft;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.PatchManagement;
using NorveVia.Kis.UI.Settings.ViewModel.SettingPages;
using NorveVia.Kis.UI.Settings.ViewModel.Tasks;
using NorveVia.Kis.UI.Settings.ViewModel.Tasks.FullScan;
using NorveVia.Kis.UI.Settings.ViewModel.Tasks.OnDemand;
using NorveVia.Kis.UI.Settings.ViewModel.Threats;
using NorveVia.Kis.UI.Settings.ViewModel.WebFilter;
using NorveVia.Kis.UI.SpamFiltering;
using NorveVia.Kis.UI.SpamFiltering.Wizard.View.ComeoutSpam;
using NorveVia.Kis.UI.SpamFiltering.Wizard.ViewModel.ComeoutSpam;
using NorveVia.Kis.UI.StartPage;
using NorveVia.Kis.UI.Statistics.View;
using NorveVia.Kis.UI.Statistics.ViewModel;
using NorveVia.Kis.UI.SystemCheck;
using NorveVia.Kis.UI.SystemCheck.ViewModel;
using NorveVia.Kis.UI.ThreatNotifyMail.ScanResultsMail;
using NorveVia.Kis.UI.VirusScan;
using NorveVia.Kis.UI.VirusScan.AvzReports.Views;
using NorveVia.Kis.UI.VirusScan.Backup.View;
using NorveVia.Kis.UI.VirusScan.Backup.ViewModel;
using NorveVia.Kis.UI.VirusScan.Control;
using NorveVia.Kis.UI.VirusScan.Control.Services;
using NorveVia.Kis.UI.VirusScan.Control.View;
using NorveVia.Kis.UI.VirusScan.Control.ViewModel;
using NorveVia.Kis.UI.VirusScan.Control.ViewModel.Sections;
using NorveVia.Kis.UI.VirusScan.Notifications.CombinedScanResults.View;
using NorveVia.Kis.UI.VirusScan.Notifications.CombinedScanResults.ViewModel;
using NorveVia.Kis.UI.VirusScan.Notifications.ScanResults.Mail.View;
using NorveVia.Kis.UI.VirusScan.Notifications.ScanResults.Mail.ViewModel;
using NorveVia.Kis.UI.VirusScan.Notifications.ScanResults.View;
using NorveVia.Kis.UI.VirusScan.Notifications.ScanResults.ViewModel;
using NorveVia.Kis.UI.VirusScan.Notifications.ThreatAvailable.View;
using NorveVia.Kis.UI.VirusScan.Notifications.ThreatAvailable.ViewModel;
using NorveVia.Kis.UI.WebcamDetection.NoWebcams.View;
using NorveVia.Kis.UI.WebcamDetection.NoWebcams.ViewModel;
using NorveVia.Kis.UI.WebFilter;
using NorveVia.Kis.UI.NotificationCenter;
using NorveVia.Kis.UI.ProtectionScore;
using NorveVia.Kis.UI.RemoteControlDetection;
using NorveVia.Kis.UI.SafeKids;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.VirusScan.Control.Services.VirusScanControl;
using NorveVia.Kis.UI.VirusScan.Control.Services.FileScanner;
using NorveVia.Kis.UI.VirusScan.Control.Services.PathChecker;
using NorveVia.Kis.UI.VirusScan.Notifications.VirusScanNotification;
using NorveVia.Kis.UI.WebCamDetection;
using NorveVia.Platform.KisUiPlayground.Playground.View;
using NorveVia.Platform.KisUiPlayground.Playground.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.ApplicationControl.Services.Launch;
using NorveVia.Platform.UI.ApplicationControl.Services.RulesTabStates.Structures.AppTrustRules;
using NorveVia.Platform.UI.ApplicationControl.Services.RulesTabStates.Structures.FilesystemRules;
using NorveVia.Platform.UI.ApplicationControl.Services.RulesTabStates.Structures.NetworkRules;
using NorveVia.Platform.UI.ApplicationControl.Services.RulesTabStates.Structures.RegistryRules;
using NorveVia.Platform.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;
using NorveVia.Platform.UI.BigButtonWidget.ViewModels;
using NorveVia.Platform.UI.Commands;
using NorveVia.Platform.UI.Commands.Inbox.LicenseActivation;
using NorveVia.Platform.UI.Common.Services;
using NorveVia.Platform.UI.Dashboard.Services;
using NorveVia.Platform.UI.Dashboard.Shared.View;
using NorveVia.Platform.UI.Dashboard.Shared.ViewModel;
using NorveVia.Platform.UI.Dashboard.Tiles.Common.View;
using NorveVia.Platform.UI.Dashboard.Tiles.Common.ViewModel;
using NorveVia.Platform.UI.FullStatistics.Model;
using NorveVia.Platform.UI.FullStatistics.Serialization.Reading;
using NorveVia.Platform.UI.KisCommon.SafeDesktop.Services;
using NorveVia.Platform.UI.KisCommon.SafeMode.Services;
using NorveVia.Platform.UI.KisCommon.SafeMode.View;
using NorveVia.Platform.UI.KisCommon.SafeMode.ViewModel;
using NorveVia.Platform.UI.KisCommon.Services;
using NorveVia.Platform.UI.KisCommon.Services.Installation;
using NorveVia.Platform.UI.BrinenoPortalRedirector.ViewModels;
using NorveVia.Platform.UI.NotificationCenter.Service.Interfaces;
using NorveVia.Platform.UI.NotificationCenter.View.Notifications;
using NorveVia.Platform.UI.NotificationCenter.ViewModel.Notifications;
using NorveVia.Platform.UI.ProductCommandsInbox.Gui;
using NorveVia.Platform.UI.ProductCommandsInbox.InboxReader;
using NorveVia.Platform.UI.RealTimeSecurity.Service;
using NorveVia.Platform.UI.Services.Account;
using NorveVia.Platform.UI.Services.AsyncInitialization;
using NorveVia.Platform.UI.Services.Bl;
using NorveVia.Platform.UI.Services.BL.InterfaceLauncher;
using NorveVia.Platform.UI.Settings.Services;
using NorveVia.Platform.UI.Shell.Dashboard.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ModuleActivationService;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Platform.UI.Shell.Services.Tray;
using NorveVia.Platform.UI.ThreatAvailable;
using NorveVia.Shell.Functional.StartupLog.Voters;
using NorveVia.UI.Balloons;
using NorveVia.UI.Balloons.Triggered;
using NorveVia.UI.Commands.Base;
using NorveVia.UI.Commands.Bridge;
using NorveVia.UI.Common.Basic;
using NorveVia.UI.Common.Bindings;
using NorveVia.UI.Common.IoC;
using NorveVia.UI.Common.Threading;
using NorveVia.UI.Common.Utils;
using NorveVia.UI.Common.ViewConfiguration;
using NorveVia.UI.Common.Views.ControlsExtensions;
using NorveVia.UI.Common.Windows;
using NorveVia.UI.Configuration;
using NorveVia.UI.Configuration.Configuration;
using NorveVia.UI.Configuration.Configuration.Data;
using NorveVia.UI.Configuration.StringTable;
using NorveVia.UI.Configuration.Theming;
using NorveVia.UI.Configuration.Virtualization;
using NorveVia.UI.Configuration.Virtualization.Bindings;
using NorveVia.UI.Core;
using NorveVia.UI.Core.ApplicationClosing;
using NorveVia.UI.Core.BalloonRenderers;
using NorveVia.UI.Core.CategoryContext;
using NorveVia.UI.Core.Common;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Navigation.Requests;
using NorveVia.UI.Core.Navigation.Views;
using NorveVia.UI.Core.Wizard;
using NorveVia.UI.Framework.Commands;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Framework.Theming;
using NorveVia.UI.Framework.Theming.Dpi;
using NorveVia.UI.Platform.Toasts.v2;
using NorveVia.UI.Platform.Views.v2.FlyOuts;
using NorveVia.Platform.UI.Vpn.Services;
using NorveVia.Kis.UI.Reputation;
using NorveVia.Kis.UI.ControllersProvider.FirewallController.ViewModel;
using NorveVia.Kis.UI.ControllersProvider.SelfDefenceController.ViewModel;
using NorveVia.Platform.UI.AsyncRequestManagement.Services.Common;
using NorveVia.Kis.UI.Vpn;
using NorveVia.Kis.UI.Vpn.Restore;
using NorveVia.Platform.UI.FeatureAdjuster.FeatureParticipant;
using System.Linq;

namespace NorveVia.Kis.UI
{
    public partial class KisModule : PlatformModule
    {
        private void InitializeCompromisedPhoneNumber()
        {
            // With Singleton lifetime the container hands one PhoneNumberInputConverter instance
            // to every consumer that resolves it, so all phone-number inputs share that object.
            _container.RegisterType<NorveVia.UI.Core.MaskedInputConverters.PhoneNumberInputConverter>(LifetimeType.Singleton);
            // This navigation-aware type is registered by its concrete type as a Singleton, so
            // every view or service that resolves it receives the same object.
            _container.RegisterType<NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.ViewModel.CompromisedPhoneNumberCheckViewNavigationAware>(LifetimeType.Singleton);
            // These three pairs register the welcome, result and main phone-number screens, each
            // view type tied to the view model it is built with through
            // RegisterViewAndViewModelFactory.
            _container.RegisterViewAndViewModelFactory<CompromisedPhoneNumberWelcomeView, CompromisedPhoneNumberWelcomeViewModel>();
            _container.RegisterViewAndViewModelFactory<CompromisedPhoneNumberResultView, CompromisedPhoneNumberResultViewModel>();
            _container.RegisterViewAndViewModelFactory<CompromisedPhoneNumberView, CompromisedPhoneNumberViewModel>();

            // These balloon pairs cover three phone cases: several breaches found, a single breach
            // found, and several of the user's phones compromised.
            _container.RegisterViewAndViewModelFactory<PhoneBreachesFoundBalloonView, PhoneBreachesFoundBalloonViewModel>();
            _container.RegisterViewAndViewModelFactory<PhoneSingleBreachFoundBalloonView, PhoneSingleBreachFoundBalloonViewModel>();
            _container.RegisterViewAndViewModelFactory<MultipleUserPhonesCompromisedBalloonView, MultipleUserPhonesCompromisedBalloonViewModel>();

            // The two balloons about compromised user accounts are registered here too, alongside
            // the phone-number balloons, so they are available whenever this method has run.
            _container.RegisterViewAndViewModelFactory<UserAccountsCompromisedOnMultipleSitesBalloonView, UserAccountsCompromisedOnMultipleSitesBalloonViewModel>();
            _container.RegisterViewAndViewModelFactory<MultipleUserAccountsCompromisedOnOneSiteBalloonView, MultipleUserAccountsCompromisedOnOneSiteBalloonViewModel>();

            // Phone-number storage is a Singleton, so every consumer resolving
            // ICompromisedPhoneNumberStorageService works with the same instance.
            _container.RegisterType<ICompromisedPhoneNumberStorageService, CompromisedPhoneNumberStorageService>(LifetimeType.Singleton);
        }

        private void InitializeCompromisedBankCard()
        {
            // These pairs register the welcome, check and result screens of the bank-card flow.
            _container.RegisterViewAndViewModelFactory<CompromisedBankCardWelcomeView, CompromisedBankCardWelcomeViewModel>();
            _container.RegisterViewAndViewModelFactory<CompromisedBankCardCheckView, CompromisedBankCardCheckViewModel>();
            _container.RegisterViewAndViewModelFactory<CompromisedBankCardResultView, CompromisedBankCardResultViewModel>();

            // Bank-card storage uses PerResolve lifetime, in contrast to the Singleton used for
            // the phone-number storage above, so the two storage services are not shared the same
            // way.
            _container.RegisterType<ICompromisedBankCardStorageService, CompromisedBankCardStorageService>(LifetimeType.PerResolve);
        }

        /// <summary>
        /// Registers two variants of one view type and makes the default registration pick between
        /// them on every resolve. The choice depends on IsCompromisedAccountsFreeMode, so a feature
        /// change takes effect on the next resolve with no re-registration. The where clause lets
        /// TView be any FrameworkElement, but only the view type is constrained, not the view model
        /// types.
        /// </summary>
        private void RegisterDoubleCompromisedAccountsView<TView, TViewModel, TFreeViewModel>()
               where TView : FrameworkElement
        {
            // Names come from the view's full type name. For a view type Foo.BarView the names are
            // "Foo.BarView_Full" and "Foo.BarView_Free", which stay unique per view type.
            string viewName = typeof(TView).FullName + "_Full";
            string freeViewName = typeof(TView).FullName + "_Free";

            // Each variant is a named registration, so both view-model pairings can exist for the
            // same TView without one replacing the other.
            _container.RegisterViewAndViewModelFactory<TView, TViewModel>(viewName);
            _container.RegisterViewAndViewModelFactory<TView, TFreeViewModel>(freeViewName);

            // The unnamed registration is a factory. When CompromisedAccounts is unavailable it
            // resolves the _Free variant, passing the free-mode overrides followed by the caller's
            // overrides. Otherwise it resolves the _Full variant with the caller's overrides
            // unchanged. The factory's first argument is ignored, and _container is used instead.
            _container.RegisterView<TView>(new InjectionFactory((_, overrides) => IsCompromisedAccountsFreeMode()
                ? _container.ResolveView<TView>(freeViewName, _container.GetFreeModeCompromisedAccountsDependencyOverrides().Concat(overrides).ToArray())
                : _container.ResolveView<TView>(viewName, overrides)));
        }

        /// <summary>
        /// Works like the two-variant helper but adds a third view model for the manual-check mode.
        /// It registers three named pairings for TView, and the unnamed factory picks one on every
        /// resolve.
        /// </summary>
        private void RegisterTripleCompromisedAccountsView<TView, TViewModel, TFreeViewModel, TWithoutMyKViewModel>()
               where TView : FrameworkElement
        {
            string viewName = typeof(TView).FullName + "_Full";
            string freeViewName = typeof(TView).FullName + "_Free";
            // For a view type Foo.BarView the third name is "Foo.BarView_WithoutMyK", next to
            // "Foo.BarView_Full" and "Foo.BarView_Free".
            string withoutMyKViewName = typeof(TView).FullName + "_WithoutMyK";

            _container.RegisterViewAndViewModelFactory<TView, TViewModel>(viewName);
            _container.RegisterViewAndViewModelFactory<TView, TFreeViewModel>(freeViewName);
            _container.RegisterViewAndViewModelFactory<TView, TWithoutMyKViewModel>(withoutMyKViewName);

            // Manual check is tested first and wins. If ExternalBreachSearch is available and not
            // blocked, the _WithoutMyK variant is used, whatever CompromisedAccounts says.
            // Otherwise, if CompromisedAccounts is unavailable, _Free is used. Only when neither
            // holds does _Full get the caller's overrides alone. Each non-full branch puts its
            // mode's overrides ahead of the caller's.
            _container.RegisterView<TView>(new InjectionFactory((_, overrides) => IsCompromisedAccountsManualCheck()
                ? _container.ResolveView<TView>(withoutMyKViewName, _container.GetManualCheckModeCompromisedAccountsDependencyOverrides().Concat(overrides).ToArray())
                : IsCompromisedAccountsFreeMode()
                ? _container.ResolveView<TView>(freeViewName, _container.GetFreeModeCompromisedAccountsDependencyOverrides().Concat(overrides).ToArray())
                : _container.ResolveView<TView>(viewName, overrides)));
        }

        private void InitializeDashboard()
        {
            // The dashboard view is built by hand in this factory. Each time the factory runs it
            // constructs a new DashboardView and sets its DataContext to a MainDashboardViewModel
            // resolved from the factory's container argument.
            _container.RegisterType<DashboardView>(
                 new InjectionFactory(
                     c =>
                     new DashboardView
                     {
                         DataContext = c.Resolve<MainDashboardViewModel>()
                     }));

            // The initializer is closed over DashboardView, which ties IDashboardInitilizer to the
            // view registered just above.
            _container.RegisterType<IDashboardInitilizer, BBDashboardInitializer<DashboardView>>();
        }

        private void InitializePatchManagement()
        {
            // Three pairs register the third-party update list, the patch-management settings
            // page, and the exclusions page with its view model.
            _container.RegisterViewAndViewModelFactory<ThirdPartyUpdateListView, ThirdPartyUpdateListViewModel>();
            _container.RegisterViewAndViewModelFactory<PatchManagementSettingsView, PatchManagementSettingsViewModel>();
            _container.RegisterViewAndViewModelFactory<ThirdPartyUpdateExclusionsListPage, ThirdPartyUpdateExclusionsViewModel>();
        }

        private void InitializeHomeDeviceProtection()
        {
            // All six network and availability services here are Singletons, so each interface
            // resolves to one shared instance for the lifetime of the container.
            _container.RegisterType<IHdpAvailabilityProvider, HdpAvailabilityProvider>(LifetimeType.Singleton);
            _container.RegisterType<INetworksProvider, NetworksProvider>(LifetimeType.Singleton);
            _container.RegisterType<INetworkSelector, NetworkSelector>(LifetimeType.Singleton);
            _container.RegisterType<ISelectedNetworkCalculator, SelectedNetworkCalculator>(LifetimeType.Singleton);
            _container.RegisterType<INetworksService, NetworksService>(LifetimeType.Singleton);
            _container.RegisterType<IHdpNetworkService, HdpNetworkService>(LifetimeType.Singleton);

            // The HDP controller goes through RegisterOptionalService. That call takes a
            // registration callback, which maps IHdpController to HdpViewModelController with
            // PerResolve lifetime, and an availability check that asks IProductFeaturesProvider
            // whether FeatureId.HomeDeviceProtection is available.
            _container.RegisterOptionalService<Services.Hdp.IHdpController>(c => c.RegisterType<Services.Hdp.IHdpController, HomeDeviceProtection.DeviceList.ViewModel.HdpViewModelController>(LifetimeType.PerResolve), () => _container.Resolve<IProductFeaturesProvider>().IsFeatureAvailable(FeatureId.HomeDeviceProtection));
            // HdpView goes through the safe-mode helper, so in safe mode resolving it gives the
            // stub control and HdpViewModel is not registered.
            this.RegisterViewAndViewModelWithSafeModeStub<HdpView, HdpViewModel>();
            // The device detail panel is paired with HdpDevicePageViewModel; the view and
            // view-model names differ but are linked here.
            _container.RegisterViewAndViewModelFactory<HdpDeviceDetailInfoPanel, HdpDevicePageViewModel>();

            // The commands provider and the home network service are Singletons registered by
            // concrete type, with no interface mapping.
            _container.RegisterType<HdpCommandsProvider>(LifetimeType.Singleton);

            _container.RegisterType<HdpHomeNetworkService>(LifetimeType.Singleton);

            // The wireless info service and the device type mapper are also Singletons, so every
            // consumer shares one instance of each.
            _container.RegisterType<WirelessNetworkInfoService>(LifetimeType.Singleton);
            _container.RegisterType<IDeviceTypeMapper, DeviceTypeMapper>(LifetimeType.Singleton);
        }

        private void RegisterAsyncRequestDispatchers()
        {
            // RegisterRequestQueues runs before the critical alert queue is added. The critical
            // queue is registered under the name "criticalRequestQueue" with a fixed numeric
            // argument.
            RegisterRequestQueues();
            RegisterQueue<CriticalAlertRequestQueue>("criticalRequestQueue", 0xB122E421);

            // Both dispatchers are mapped from their base types with PerResolve lifetime. The
            // critical dispatcher is registered only by its concrete type, so it is resolved by
            // that type, not through a base type.
            _container.RegisterType<BaseAsyncRequestDispatcher, KisAsyncRequestDispatcher>(LifetimeType.PerResolve);
            _container.RegisterType<BaseAlertRequestDispatcher, KisAlertRequestDispatcher>(LifetimeType.PerResolve);
            _container.RegisterType<KisCriticalAlertRequestDispatcher>(LifetimeType.PerResolve);
        }

        private void InitializeWeakSettings()
        {
            // WeakSettingsService uses PerResolve lifetime, and the weak settings list view is
            // paired with its view model by their full namespace names.
            _container.RegisterType<WeakSettingsService>(LifetimeType.PerResolve);
            _container.RegisterViewAndViewModelFactory<NorveVia.Kis.UI.WeakSettings.SettingsList.View.WeakSettingsListView, NorveVia.Kis.UI.WeakSettings.SettingsList.ViewModel.WeakSettingsListViewModel>();
        }

        private void InitializeAntiTheft()
        {
            // The anti-theft settings page is paired with its view model. The URL service and the
            // view launcher are Singletons shared by all consumers.
            _container.RegisterViewAndViewModelFactory<AntiTheftSettingsPage, AntiTheftSettingsViewModel>();
            _container.RegisterType<AntiTheftOpenUrlService>(LifetimeType.Singleton);
            _container.RegisterType<AntiTheftViewLauncher>(LifetimeType.Singleton);

            // Two services go through RegisterEkaService, and the promo controller goes through
            // the optional variant RegisterEkaOptionalService.
            _container.RegisterEkaService<IGeoLocationAvailabilityProvider>();
            _container.RegisterEkaService<GeoLocationAvailabilityEventsSubscription>();
            _container.RegisterEkaOptionalService<IAntiTheftPromoController>();
        }

        private void InitializeRemoteControlDetection()
        {
            // Registers the remote control detection list view with its view model.
            _container.RegisterViewAndViewModelFactory<RemoteControlDetectionListView, RemoteControlDetectionListViewModel>();
        }

        private void InitializeSafeKids()
        {
            // Registers the SafeKids integration page with its view model.
            _container.RegisterViewAndViewModelFactory<SafeKidsIntegrationPage, SafeKidsIntegrationViewModel>();
        }

        /// <summary>
        /// IsSafeMode is read once, when this helper runs, not on each resolve. A view registered
        /// outside safe mode keeps its real view model even if the mode changes later. In safe mode
        /// TViewModel is never registered by this helper.
        /// </summary>
        private void RegisterViewAndViewModelWithSafeModeStub<TView, TViewModel>()
            where TView : System.Windows.Controls.ContentControl
        {
            if (this.IsSafeMode())
            {
                // In safe mode the factory ignores its container argument and resolves
                // SafeModeStubControl from _container, so resolving TView yields that stub
                // control.
                _container.RegisterView<TView>(new InjectionFactory(container => _container.Resolve<SafeModeStubControl>()));
            }
            else
            {
                _container.RegisterViewAndViewModelFactory<TView, TViewModel>();
            }
        }

        private void RegisterNotificationCenterCommandsProviders()
        {
            // The array is built by a factory that resolves all sixteen providers from _container
            // each time it runs; the factory's own container argument c is not used. The providers
            // appear in the array in the order listed.
            _container.RegisterType<ICommandsProvider[]>(c => new ICommandsProvider[]
            {
            _container.Resolve<ComponentCommandsProvider>(),
            _container.Resolve<HelpCommandProvider>(),
            _container.Resolve<InteractiveUpdateServiceCommandsProvider>(),
            _container.Resolve<BrinenoPortalRedirectorCommandsProvider>(),
            _container.Resolve<OpenUrlServiceCommandsProvider>(),
            _container.Resolve<ProcessStarterCommandProvider>(),
            _container.Resolve<ProductNavigationCommandProvider>(),
            _container.Resolve<SafeKidsPasswordProtectionServiceCommandsProvider>(),
            _container.Resolve<SettingsManagerCommandsProvider>(),
            _container.Resolve<WebCommandsProvider>(),
            _container.Resolve<RemoteCommandsProvider>(),
            _container.Resolve<SystemLifecycleOperationsCommandsProvider>(),
            _container.Resolve<NotificationCenterConfirmationRequesterCommandsProvider>(),
            _container.Resolve<SecureDesktopLauncherCommandsProvider>(),
            _container.Resolve<OpenPortsServiceProvider>(),
            _container.Resolve<CustomPromoNotificationCommandsProvider>()
            });
        }

        private bool IsNotZennonixFs()
        {
            // Returns the current Value of the _isNotZennonixFs field.
            return _isNotZennonixFs.Value;
        }
        
        private bool IsNotZennonix()
        {
            // True only when both fields are true. Because && short-circuits,
            // _isNotZennonixPs.Value is never read when _isNotZennonixFs.Value is false. For
            // example, false and true gives false without touching the second field.
            return _isNotZennonixFs.Value && _isNotZennonixPs.Value;
        }
        
        private bool IsFreeAntivirus()
        {
            // Returns the current Value of the _isFreeAntivirus field.
            return _isFreeAntivirus.Value;
        }

        private bool IsCompromisedAccountsFreeMode()
        {
            // Free mode means the CompromisedAccounts feature is not available. The provider is
            // resolved on every call, and the compromised-accounts view factories call this on
            // each resolve, so they always see the current feature state.
            return !_container.Resolve<IProductFeaturesProvider>().IsFeatureAvailable(FeatureId.CompromisedAccounts);
        }

        private bool IsCompromisedAccountsManualCheck()
        {
            // Manual-check mode holds when ExternalBreachSearch is available and not blocked. The
            // three-variant view factory tests this before free mode.
            return _container.Resolve<IProductFeaturesProvider>().GetFeatureById(FeatureId.ExternalBreachSearch).IsAvailableAndNotBlocked();
        }

        /// <summary>
        /// Backup counts as available only when the Backup feature is available and not blocked.
        /// </summary>
        private bool IsBackupAvailable() => _container.Resolve<IProductFeaturesProvider>().GetFeatureById(FeatureId.Backup).IsAvailableAndNotBlocked();
        
        /// <summary>
        /// The factory is built on the CpuCountLimitedConcurrencyTaskFactory resolved from the
        /// _container field, not from the container argument.
        /// </summary>
        private AsyncLazyFactory CreateAsyncLazyFactory(IUnityContainer container) => new AsyncLazyFactory(_container.Resolve<CpuCountLimitedConcurrencyTaskFactory>());

        /// <summary>
        /// Asks the container for the optional wrapper around WebcamControlManager and returns its
        /// IsAvailable flag.
        /// </summary>
        private bool IsWebcamControlAvailable() => _container.Resolve<OptionalService<Services.Settings.WebcamControlManager>>().IsAvailable;

        /// <summary>
        /// Unlike the Backup and Wallet checks, this reads only IsAvailable on the
        /// AdvancedProtection feature, not IsAvailableAndNotBlocked.
        /// </summary>
        private bool IsAdvancedProtectionAvailable() => _container.Resolve<IProductFeaturesProvider>().GetFeatureById(FeatureId.AdvancedProtection).IsAvailable;

        /// <summary>
        /// Wallet needs two things. IsNotZennonixFs must be true, and the Wallet feature must be
        /// available and not blocked.
        /// </summary>
        private bool IsWalletAvailable()
        {
            // Returns early, so the features provider is resolved only when IsNotZennonixFs is
            // true.
            if (!IsNotZennonixFs())
            {
                return false;
            }

            var productFeaturesProvider = _container.Resolve<IProductFeaturesProvider>();
            // Looks up the Wallet feature, and the method's result is that feature's
            // IsAvailableAndNotBlocked.
            var hdwallet = productFeaturesProvider.GetFeatureById(FeatureId.Wallet);
            return hdwallet.IsAvailableAndNotBlocked();
        }
    }
}
