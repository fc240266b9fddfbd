// Namespaces that this assembly's files import with using and that hold no type those files use.

namespace NorveVia.Kis.UI.Contracts.Settings { }
namespace NorveVia.Kis.UI.DirectoryObjectPicker.Interactivity { }
namespace NorveVia.Kis.UI.MainWindow.Controls.MainMenu { }
namespace NorveVia.Kis.UI.MainWindow.Footer { }
namespace NorveVia.Kis.UI.Properties { }
namespace NorveVia.Kis.UI.Services.Interfaces { }
namespace NorveVia.Kis.UI.Shell.Services { }
namespace NorveVia.Kis.UI.UserCommand { }
namespace NorveVia.Kis.UI.Visuals.Interfaces { }
namespace NorveVia.Kis.UI.Activation.Service { }
namespace NorveVia.Kis.UI.Common.Modules { }
namespace NorveVia.Kis.UI.Common.Services.Purchase { }
namespace NorveVia.Kis.UI.Dashboard.Services.NotificationTiles { }
namespace NorveVia.Kis.UI.MainWindow.View { }
namespace NorveVia.Kis.UI.PasswordProtection { }
namespace NorveVia.Kis.UI.Protection.Views.Main { }
namespace NorveVia.Kis.UI.Services.NotificationCenter { }
namespace NorveVia.Kis.UI.Services.ProductFeatures { }
namespace NorveVia.Kis.UI.Services.ProductFeatures.SafeKidsIntegration { }
namespace NorveVia.Kis.UI.Services.Settings.Properties { }
namespace NorveVia.Kis.UI.ViewReplacement { }
namespace NorveVia.Platform.BL.Contracts.Helpers { }
namespace NorveVia.Platform.BL.Contracts.WebLogic { }
namespace NorveVia.Platform.Core.Text { }
namespace NorveVia.Platform.Facade.NativeInterop.Helpers { }
namespace NorveVia.Platform.NativeInterop.Eka.Antimalware { }
namespace NorveVia.Platform.NativeInterop.Eka.Facade { }
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Services { }
namespace NorveVia.Platform.NativeInterop.Eka.SolvenoSettingsCompatibility.ApplicationSettings { }
namespace NorveVia.Platform.NativeInterop.EkaSettingsManager { }
namespace NorveVia.Platform.NativeInterop.Enums.Activation { }
namespace NorveVia.Platform.NativeInterop.Enums.Firewall { }
namespace NorveVia.Platform.UI.Controller.DependencyInjection { }
namespace NorveVia.Platform.UI.Shell.DeviceGuard { }
namespace NorveVia.Platform.UI.Shell.FeatureFlags { }
namespace NorveVia.Platform.UI.Shell.Reporting.Services { }
namespace NorveVia.Platform.UI.Shell.UpdateController.Services { }
namespace NorveVia.Platform.UI.Shell.Updater.Services { }
namespace NorveVia.UI.Common.Services.ViewNavigation { }
namespace NorveVia.UI.Common.Utils { }
namespace NorveVia.UI.Core.Csv { }
namespace NorveVia.UI.Core.Ipm { }
namespace NorveVia.UI.Core.Localization { }
namespace NorveVia.UI.Core.Localization.Engine.Exceptions { }
namespace NorveVia.UI.Core.Services.Settings.TrustedApplications { }
namespace NorveVia.UI.Core.Services.ViewNavigation { }
namespace NorveVia.UI.Core.Settings.ViewModel { }
namespace NorveVia.UI.Core.Translation { }
namespace NorveVia.UI.Framework { }
namespace NorveVia.UI.Framework.Analytics.BizLogic { }
namespace NorveVia.UI.Framework.Eka.Extensions.Vector { }
namespace NorveVia.UI.Framework.Eka.IoC.Injection { }
namespace NorveVia.UI.Framework.Extensions { }
namespace NorveVia.UI.Framework.Extensions.Hashes { }
namespace NorveVia.UI.Framework.Localization.LocEngine { }
namespace NorveVia.UI.Framework.Log.Extensions { }
namespace NorveVia.UI.Framework.Mvvm.Commands { }
namespace NorveVia.UI.Framework.Threading { }
namespace NorveVia.UI.Framework.UiKit.Localization { }
namespace NorveVia.UI.PNames.Services { }
namespace NorveVia.UI.Platform { }
namespace NorveVia.UI.Platform.Services.PersistenceStorage { }
namespace NorveVia.UI.Platform.Services.PersistenceStorage.Storages { }
namespace NorveVia.UI.Platform.Services.ProductFeatures { }
namespace NorveVia.UI.Platform.Services.ViewModel { }
namespace NorveVia.UI.Platform.Views.NotificationCenter { }
namespace NorveVia.UI.Platform.Views.NotificationCenter.ViewModel.ActionViewModels { }
namespace NorveVia.UI.Platform.Views.NotificationCenter.ViewModel.Tiles { }
namespace NorveVia.Kis.UI.Services.ProductFeatures.Details { }
namespace NorveVia.Kis.UI.Settings.ViewModel { }
namespace NorveVia.Kis.UI.Common { }
namespace NorveVia.Kis.UI.Services.ViewNavigation { }
namespace NorveVia.Kis.UI.MainWindow.Services { internal static class NamespaceDoc { } }
namespace NorveVia.Kis.UI.Reporting.ViewModel { }
namespace NorveVia.Kis.UI.Alerts.Services { }
namespace NorveVia.Kis.UI.Services.ProtectionComponents { }
namespace NorveVia.Kis.UI.Claim { }
namespace NorveVia.Kis.UI.Reporting.Services { }
namespace NorveVia.Kis.UI.DependencyInjection { }
namespace Prague.Framework.Protocol.Serialization { }
namespace Prague.Framework.Protocol.Serialization.Aspects { }
namespace NorveVia.Kis.UI.Services.Settings.CompatibilityLayer { }
namespace NorveVia.UI.Common.Extensions { }
namespace Lingvo { }
namespace Modern { }
namespace Modern.EkaInject { }
namespace NorveVia.Kis.UI.Services.Configurable.Extensions { internal static class NamespaceDoc { } }
namespace NorveVia.Kis.UI.Dashboard.ViewModel.Controls { internal static class NamespaceDoc { } }
namespace NorveVia.Kis.UI.DashboardVisuals { internal static class NamespaceDoc { } }
namespace NorveVia.Kis.UI.DashboardVisuals.StatusBible { internal static class NamespaceDoc { } }
namespace NorveVia.Kis.UI.Common.Settings { internal static class NamespaceDoc { } }
namespace NorveVia.Kis.UI.Services.Purchase.Scenarios { internal static class NamespaceDoc { } }
