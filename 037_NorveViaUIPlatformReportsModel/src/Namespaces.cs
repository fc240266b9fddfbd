// Namespaces that this assembly's files import with using and that hold no type those files use.

namespace NorveVia.Platform.NativeInterop.Eka.Antimalware { }
namespace NorveVia.Platform.NativeInterop.Eka.Antimalware.RawDetectData { }
namespace NorveVia.Platform.NativeInterop.Eka.Antimalware.Ssb { }
namespace NorveVia.Platform.NativeInterop.Eka.Antimalware.Ssb.EventContext { }
namespace NorveVia.Platform.NativeInterop.Eka.Antimalware.Ssb.EventContext.ObjectPreprocessCanceled { }
namespace NorveVia.Platform.NativeInterop.Eka.BackgroundUpdater.Bl { }
namespace NorveVia.Platform.NativeInterop.Eka.Product.Reports { }
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.PatchManagement { }
namespace NorveVia.Platform.NativeInterop.Enums.Antimalware { }
namespace NorveVia.Platform.NativeInterop.Enums.AppCtrl.prevention { }
namespace NorveVia.Platform.NativeInterop.Enums.Avengine { }
namespace NorveVia.Platform.NativeInterop.Enums.KesSpecific { }
namespace NorveVia.Platform.NativeInterop.Enums.Subsystem.Reporting { }
namespace NorveVia.Platform.NativeInterop.Enums.Trackings { }
namespace NorveVia.Platform.NativeInterop.Plain { }
namespace NorveVia.Platform.Service.Common.Data.FileAv.Model { }
namespace NorveVia.UI.Core.Help.HelpProvider { }
namespace NorveVia.UI.Core.Localization { }
namespace NorveVia.UI.Core.Localization.Configuration { }
namespace NorveVia.UI.Core.Localization.Extensions { }
namespace NorveVia.UI.Core.Localization.Interfaces { }
namespace NorveVia.UI.Core.Visuals.Controls.ReportGrid.Control.Columns { }
namespace NorveVia.UI.Core.Visuals.HostApi { }
namespace NorveVia.UI.Framework.ComponentModel { }
namespace NorveVia.UI.Framework.Extensions { }
namespace NorveVia.UI.Framework.UiKit.Converters { }
namespace NorveVia.UI.Platform.Core.Helpers { }
namespace NorveVia.UI.Platform.Core.Services { }
namespace NorveVia.UI.Platform.Reports.Common { }
namespace NorveVia.UI.Platform.Reports.Model.AdaptiveAnomalyControl { }
namespace NorveVia.UI.Platform.Reports.Model.BadUsb { }
namespace NorveVia.UI.Platform.Reports.Model.ColumnPresenters { }
namespace NorveVia.UI.Platform.Reports.Model.Common.Convertation { }
namespace NorveVia.UI.Platform.Reports.Model.EDR { }
namespace NorveVia.UI.Platform.Reports.Model.Enums { }
namespace NorveVia.UI.Platform.Reports.Model.KSN { }
namespace NorveVia.UI.Platform.Reports.Model.Kart.Malware { }
namespace NorveVia.UI.Platform.Reports.Model.Kart.Protection { }
namespace NorveVia.UI.Platform.Reports.Model.Kart.Vulnerability { }
namespace NorveVia.UI.Platform.Reports.Model.Kes { }
namespace NorveVia.UI.Platform.Reports.Model.Kes.FileAv { }
namespace NorveVia.UI.Platform.Reports.Model.Kes.SecurityAudit { }
namespace NorveVia.UI.Platform.Reports.Model.Kes.SecurityAudit.Wipe { }
namespace NorveVia.UI.Platform.Reports.Model.Kes.Siem { }
namespace NorveVia.UI.Platform.Reports.Model.Kes.SystemAudit.Kes { }
namespace NorveVia.UI.Platform.Reports.Model.Kes.Wmi { }
namespace NorveVia.UI.Platform.Reports.Model.Kes.Wmi.DeviceControl { }
namespace NorveVia.UI.Platform.Reports.Model.Kes.Wmi.FileAv { }
namespace NorveVia.UI.Platform.Reports.Model.Kes.Wmi.MailAv { }
namespace NorveVia.UI.Platform.Reports.Model.Kes.Wmi.NonStructured { }
namespace NorveVia.UI.Platform.Reports.Model.Kes.Wmi.Ports { }
namespace NorveVia.UI.Platform.Reports.Model.Kes.Wmi.Ports.KASParam.BasAv { }
namespace NorveVia.UI.Platform.Reports.Model.Kes.Wmi.Ports.KASParam.BasFw { }
namespace NorveVia.UI.Platform.Reports.Model.Kes.Wmi.Ports.KASParam.OSCommon { }
namespace NorveVia.UI.Platform.Reports.Model.Kes.Wmi.SandBox { }
namespace NorveVia.UI.Platform.Reports.Model.Kes.Wmi.Soc.CloudXdr { }
namespace NorveVia.UI.Platform.Reports.Model.Kes.Wmi.WebAv { }
namespace NorveVia.UI.Platform.Reports.Model.Kes.Wmi.WebControl { }
namespace NorveVia.UI.Platform.Reports.Model.Kes.WmiEventDistr { }
namespace NorveVia.UI.Platform.Reports.Model.Kes.WmiEventDistr.Entities { }
namespace NorveVia.UI.Platform.Reports.Model.Kes.WmiEventDistr.ProductRelatedFactory { }
namespace NorveVia.UI.Platform.Reports.Model.Kes.WmiEventDistr.protector { }
namespace NorveVia.UI.Platform.Reports.Model.Kes.WmiEventDistr.protector.KCSCommon { }
namespace NorveVia.UI.Platform.Reports.Model.Kes.WmiEventDistr.protector.KUI { }
namespace NorveVia.UI.Platform.Reports.Model.Kito { }
namespace NorveVia.UI.Platform.Reports.Model.Kito.entities { }
namespace NorveVia.UI.Platform.Reports.Model.Kitp { }
namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kes.Events { }
namespace NorveVia.UI.Platform.Reports.Model.Wmi { }
namespace NorveVia.UI.Platform.Reports.Model.Wmi.DeviceControl { }
namespace NorveVia.UI.Platform.Reports.Model.Wmi.Ess { }
namespace NorveVia.UI.Platform.Reports.Model.Wmi.FileAv { }
namespace NorveVia.UI.Platform.Reports.Model.Wmi.MailAv { }
namespace NorveVia.UI.Platform.Reports.Model.Wmi.Ports { }
namespace NorveVia.UI.Platform.Reports.Model.Wmi.WebAv { }
namespace NorveVia.UI.Platform.Reports.Resources { }
namespace NorveVia.UI.Platform.Services.SystemWatcher { }
namespace NorveVia.UI.Platform.Services.Threats { }
namespace NorveVia.Platform.UI.Shell.Services { }
namespace NorveVia.UI.Platform.Services.Reports { }
namespace NorveVia.Kis.UI.Common { }
namespace NorveVia.Platform.UI.Shell.Services.Extensions { }

// Namespaces that 033's NotificationHelperBase (built in evvivo.ui.platform.balloons) imports and that hold none of
// the types it uses: markers, so that its usings resolve from this assembly.
namespace NorveVia.UI.Platform.Reports.Model.Reports.Events.ApplicationsControl { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Reports.Model.Reports.Events.Applications_Control { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Reports.Model.Reports.Events.Audit { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Reports.Model.Reports.Events.Audit.Dynamic { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Reports.Model.Reports.Events.Audit.Static { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Reports.Model.Reports.Events.AutoUpdate { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Reports.Model.Reports.Events.Data_Encryption { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Reports.Model.Reports.Events.DeviceControl { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Reports.Model.Reports.Events.EventList.Events.Applications_Control { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Reports.Model.Reports.Events.EventList.Events.System_watcher { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Reports.Model.Reports.Events.Firewall { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Reports.Model.Reports.Events.Full_Scan { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Reports.Model.Reports.Events.Instiller { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Reports.Model.Reports.Events.Licensing { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Reports.Model.Reports.Events.MailAv { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Reports.Model.Reports.Events.MailReport { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Reports.Model.Reports.Events.NetworkAttackBlocker { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Reports.Model.Reports.Events.NetworkAvReports { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Reports.Model.Reports.Events.Network_Attack_Blocker { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Reports.Model.Reports.Events.Parental_Control { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Reports.Model.Reports.Events.RealtimeAV { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Reports.Model.Reports.Events.SecureConnection.SecureConnection { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Reports.Model.Reports.Events.Secure_Kids_and_Parents { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Reports.Model.Reports.Events.Switch_Off_Management { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Reports.Model.Reports.Events.Updater { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Reports.Model.Reports.Events.Vulnerability_Scan { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Reports.Model.Reports.Events.WebAv { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Reports.Model.Reports.Events.WebAvReports { internal static class NamespaceDoc { } }
