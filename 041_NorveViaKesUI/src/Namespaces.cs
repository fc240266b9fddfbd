// Namespaces of this assembly that its files import with using and that hold no type those files use.

namespace NorveVia.Kes.Settings.Containers { }
namespace NorveVia.Kes.Settings.Containers.SettingData { }
namespace NorveVia.Kes.Settings.View.Rules { }
namespace NorveVia.Kes.UI.Alerts.RemovableDrive { }
namespace NorveVia.Kes.UI.Alerts.ViewModel.ExitProduct { }
namespace NorveVia.Kes.UI.Core.Services.Proxy { }
namespace NorveVia.Kes.UI.Encryption.AdditionalEncryptionTools { }
namespace NorveVia.Kes.UI.Encryption.AdditionalEncryptionTools.ViewModel.ChallengeReceipt { }
namespace NorveVia.Kes.UI.Encryption.AdditionalEncryptionTools.ViewModel.FirstStart { }
namespace NorveVia.Kes.UI.Extensions { }
namespace NorveVia.Kes.UI.Licensing.ViewModel.Trace { }
namespace NorveVia.Kes.UI.Reporting.Converters { }
namespace NorveVia.Kes.UI.Scan.UserControls.Plc { }
namespace NorveVia.Kes.UI.Scan.View.Plc { }
namespace NorveVia.Kes.UI.Scan.ViewModel.Plc { }
namespace NorveVia.Kes.UI.ScheduledTasks.ViewModel.Extensions { }
namespace NorveVia.Kes.UI.ServerConsole.DataProvider { }
namespace NorveVia.Kes.UI.Services.Resources { }
namespace NorveVia.Kes.UI.Services.Scan.Entities { }
namespace NorveVia.Kes.UI.Services.Scan.Product { }
namespace NorveVia.Kes.UI.Settings.Interfaces { }
namespace NorveVia.Kes.UI.Settings.Metadata { }
namespace NorveVia.Kes.UI.Settings.ViewModel.Localization { }
namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.Context { }
namespace NorveVia.Kes.UI.Settings.ViewModel.Validators { }
namespace NorveVia.Kes.UI.Shell.Strings { }
namespace NorveVia.Kes.UI.Services.Updater { internal static class NamespaceDoc { } }

// Imported by left-out files whose types in these namespaces are also left out (so the import alone is no error).
namespace NorveVia.Kes.UI.Licensing.Extensions { }
namespace NorveVia.Kes.UI.Services.ViewNavigation { }
namespace NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents { }
namespace NorveVia.Kes.UI.DeviceControl.Service { }
namespace NorveVia.Kes.UI.EnterpriseApplicationControl.Services { }
namespace NorveVia.Kes.UI.Settings.Extensions { }
namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.Common { }
namespace NorveVia.Kes.UI.Agreements.Ksn.Service { }
namespace NorveVia.Kes.UI.BehaviourDetection.Service { }
namespace NorveVia.Kes.UI.RaVpn.Services { }
namespace NorveVia.Kes.UI.Alerts.ViewModel.KartMigration { }
namespace NorveVia.Kes.UI.Services.Scan.Common { }
namespace NorveVia.Kes.UI.Activation.ViewModel.Hints { }
namespace NorveVia.Kes.UI.Dashboard.Service { }
namespace NorveVia.Kes.UI.Toasts { internal static class NamespaceDoc { } }
namespace NorveVia.Kes.UI.AdaptiveAnomaliesControl.Extensions { }
namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.RequestAccess { }
namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.WebControl.CategoryFilter { }
namespace NorveVia.Kes.UI.Services.Scan.Plc { }
namespace NorveVia.Kis.UI.Settings.Messages { }
namespace NorveVia.Utils.Error { }
namespace NorveVia.Kes.UI.Settings.Common { }
namespace NorveVia.Kis.UI.Scan.Common { }
namespace NorveVia.Platform.UI.Settings.ViewModel.Validation { }
namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.Settings { }
namespace NorveVia.Kes.UI.Settings.View.Protection.DeviceControl.Rules { }
namespace NorveVia.Kis.UI.MainWindow.Common { }
namespace NorveVia.Kes.UI.LogInspector.Settings.Services { internal static class NamespaceDoc { } }
namespace NorveVia.Kis.UI.CommonViewModel { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Services.AsyncTaskManager { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Services.DialogService { internal static class NamespaceDoc { } }
namespace NorveVia.Kis.UI.Settings.ViewModel.Converter.Dependent { internal static class NamespaceDoc { } }
namespace NorveVia.Platform.UI.Settings.ViewModel.ComplexBehaviors { internal static class NamespaceDoc { } }
namespace NorveVia.Platform.UI.Settings.ViewModel.Dispatcher { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.FormatProviders { internal static class NamespaceDoc { } }
namespace NorveVia.Kis.UI.Extensions { internal static class NamespaceDoc { } }
namespace NorveVia.Kis.UI.Core.Navigation { internal static class NamespaceDoc { } }
namespace NorveVia.Kes.UI.Windows { internal static class NamespaceDoc { } }
namespace NorveVia.Platform.Services.Logging { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.AsyncRequests.Services { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Services.Menu { internal static class NamespaceDoc { } }
namespace NorveVia.Kis.UI.Core.TaskCondition { internal static class NamespaceDoc { } }
namespace NorveVia.Kis.UI.LicenseRestrictions.ViewModel { internal static class NamespaceDoc { } }
namespace NorveVia.Kis.UI.Settings.Utils { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.Controls.Converters { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Services.Utils { internal static class NamespaceDoc { } }
namespace NorveVia.Platform.UI.Infrastructure { internal static class NamespaceDoc { } }
namespace NorveVia.Kile.UI.Services { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Services.Settings.Eka { internal static class NamespaceDoc { } }
namespace NorveVia.Kis.UI.Scan.Notifications { internal static class NamespaceDoc { } }
namespace NorveVia.Kis.UI.Scan.View { internal static class NamespaceDoc { } }
namespace NorveVia.Kis.UI.Servers { internal static class NamespaceDoc { } }
namespace NorveVia.Kis.UI.Services.Notifications { internal static class NamespaceDoc { } }
namespace NorveVia.Kis.UI.Services.TaskGroup { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Views.ViewModel { internal static class NamespaceDoc { } }
