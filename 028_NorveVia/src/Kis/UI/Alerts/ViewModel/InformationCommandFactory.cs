/*
 * Builds NavigateExternalCommand objects that open help and threat-description pages in the
 * default browser. Each public getter asks one of the two injected providers for its URL and wraps
 * the result in a Lazy<string>. It then hands that Lazy to one of two CreateCommand overloads. The
 * overloads differ only in tracing: the generic one logs against the alert action passed in, and
 * the other logs without one. Every command can execute only while its link is neither null nor
 * empty, and running it traces the link and then opens it.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.Logging;
using NorveVia.UI.Platform.Services.Alerts.Services.TracingAction;
using NorveVia.UI.Platform.Services.Threats;
using System;
using System.Linq;

namespace NorveVia.Kis.UI.Alerts.ViewModel
{
    public class InformationCommandFactory
    {
        /// <summary>
        /// Used only by GetVirusListThreatLinkCommand; every other getter goes through
        /// _productUrlProvider.
        /// </summary>
        private readonly IThreatUrlProvider _threatUrlProvider;
        private readonly ProductUrlProvider _productUrlProvider;

        /// <summary>
        /// Both providers are guarded before they are stored, so the getters call them without
        /// further null checks.
        /// </summary>
        public InformationCommandFactory(IThreatUrlProvider threatUrlProvider, ProductUrlProvider productUrlProvider)
        {
            Guard.ArgumentIsNotNull(threatUrlProvider);
            Guard.ArgumentIsNotNull(productUrlProvider);
            _threatUrlProvider = threatUrlProvider;
            _productUrlProvider = productUrlProvider;
        }

        /// <summary>
        /// Passes three things to the threat URL provider: the detect name, the object's hash as
        /// hex, and the runtime type name of owner. With an OasActiveDetectAlertViewModel as owner,
        /// the last argument is "OasActiveDetectAlertViewModel".
        /// </summary>
        public NavigateExternalCommand GetVirusListThreatLinkCommand(object owner, AskObjectAction askObjectAction)
        {
            Guard.ArgumentIsNotNull(owner);
            Guard.ArgumentIsNotNull(askObjectAction);

            // The provider is called here, when the command is created, not when it runs. Its
            // result is what the Lazy is built from. Each element of Sha1 is formatted with "x2"
            // and the parts are joined with no separator; bytes 10 and 255 give "0aff".
            var link = new Lazy<string>(
                _threatUrlProvider.VirusListThreatLink(
                    askObjectAction.DetectName,
                    string.Join(string.Empty, askObjectAction.Sha1.Select(x => x.ToString("x2"))),
                    owner.GetType().Name));

            // The generic overload ties the trace line to this alert action.
            return CreateCommand(link, askObjectAction);
        }

        /// <summary>
        /// Like the other getters that take an action, this one checks the action for null and uses
        /// it only for tracing; the URL does not depend on it.
        /// </summary>
        public NavigateExternalCommand GetAlertHelpBrinenoRegistrationLinkCommand(AskGuiAction askGuiAction)
        {
            Guard.ArgumentIsNotNull(askGuiAction);
            var link = new Lazy<string>(_productUrlProvider.HelpBrinenoRegistration());
            return CreateCommand(link, askGuiAction);
        }

        public NavigateExternalCommand GetAlertHelpConnectingPCToZENNONIXManagementConsoleLinkCommand(AskGuiAction askGuiAction)
        {
            Guard.ArgumentIsNotNull(askGuiAction);
            Lazy<string> link = new Lazy<string>(_productUrlProvider.HelpConnectingPCToZENNONIXManagementConsole());
            return CreateCommand(link, askGuiAction);
        }

        /// <summary>
        /// The phishing link, and the malware link below, ignore the action's detect data; the only
        /// input the provider gets is the owner's type name.
        /// </summary>
        public NavigateExternalCommand GetPhishingLinkCommand(object owner, AskObjectAction askObjectAction)
        {
            Guard.ArgumentIsNotNull(owner);
            Guard.ArgumentIsNotNull(askObjectAction);

            var link = new Lazy<string>(_productUrlProvider.VirusListPhishingLink(owner.GetType().Name));

            return CreateCommand(link, askObjectAction);
        }

        public NavigateExternalCommand GetMalwareLinkCommand(object owner, AskObjectAction askObjectAction)
        {
            Guard.ArgumentIsNotNull(owner);
            Guard.ArgumentIsNotNull(askObjectAction);

            var link = new Lazy<string>(_productUrlProvider.VirusListMalwareLink(owner.GetType().Name));

            return CreateCommand(link, askObjectAction);
        }

        public NavigateExternalCommand GetHelpPatchManagementImportantApplicationUpdateLinkCommand(AskObjectAction askGuiAction)
        {
            Guard.ArgumentIsNotNull(askGuiAction);
            Lazy<string> link = new Lazy<string>(_productUrlProvider.HelpPatchManagementImportantApplicationUpdate());
            return CreateCommand(link, askGuiAction);
        }

        public NavigateExternalCommand GetHelpHomeDeviceProtectionOneDeviceFoundAlert_GameConsoleLinkCommand(AskObjectAction askGuiAction)
        {
            Guard.ArgumentIsNotNull(askGuiAction);
            Lazy<string> link = new Lazy<string>(_productUrlProvider.HelpHomeDeviceProtectionDevicesFoundAlert());
            return CreateCommand(link, askGuiAction);
        }

        public NavigateExternalCommand GetHelpHomeDeviceProtectionLanNetworkFoundAlertLinkCommand(AskObjectAction askGuiAction)
        {
            Guard.ArgumentIsNotNull(askGuiAction);
            Lazy<string> link = new Lazy<string>(_productUrlProvider.HelpHomeDeviceProtectionLanNetworkFoundAlert());
            return CreateCommand(link, askGuiAction);
        }

        public NavigateExternalCommand GetHelpSetDebuggerPrivilegeAlertLinkCommand(AskObjectAction askGuiAction)
        {
            Guard.ArgumentIsNotNull(askGuiAction);
            Lazy<string> link = new Lazy<string>(_productUrlProvider.HelpSetDebuggerPrivilegeAlert());
            return CreateCommand(link, askGuiAction);
        }

        public NavigateExternalCommand GetHelpPatchManagementImportantApplicationUpdateFoundAlertLinkCommand(AskObjectAction askGuiAction)
        {
            Guard.ArgumentIsNotNull(askGuiAction);
            Lazy<string> link = new Lazy<string>(_productUrlProvider.HelpPatchManagementImportantApplicationUpdateFoundAlert());
            return CreateCommand(link, askGuiAction);
        }


        /// <summary>
        /// The getters from here down take no action, so their commands trace through the
        /// non-generic overload and carry no alert context.
        /// </summary>
        public NavigateExternalCommand GetHelpBackupRestoringConflictAlertLinkCommand()
        {
            Lazy<string> link = new Lazy<string>(_productUrlProvider.HelpBackupRestoringConflictAlert());
            return CreateCommand(link);
        }

        public NavigateExternalCommand GetHelpHardDriveHealthMonitor_AlertExternalHardDriveHealthDegradationLinkCommand()
        {
            Lazy<string> link = new Lazy<string>(_productUrlProvider.HelpHardDriveHealthMonitor_AlertExternalHardDriveHealthDegradation());
            return CreateCommand(link);
        }

        public NavigateExternalCommand GetHelpHomeDeviceProtectionSeveralWirelessWeakSettingsFoundAlertLinkCommand()
        {
            Lazy<string> link = new Lazy<string>(_productUrlProvider.HelpHomeDeviceProtectionSeveralWirelessWeakSettingsFoundAlert());
            return CreateCommand(link);
        }

        public NavigateExternalCommand GetHelpDatabasesObsoleteAlertLinkCommand()
        {
            Lazy<string> link = new Lazy<string>(_productUrlProvider.HelpDatabasesObsoleteAlert());
            return CreateCommand(link);
        }

        public NavigateExternalCommand GetHelpDatabasesObsoletePaidInternetAlertLinkCommand()
        {
            Lazy<string> link = new Lazy<string>(_productUrlProvider.HelpDatabasesObsoletePaidInternetAlert());
            return CreateCommand(link);
        }

        public NavigateExternalCommand GetHelpSwitchedKsnSegmentAlertLinkCommand()
        {
            Lazy<string> link = new Lazy<string>(_productUrlProvider.HelpSwitchedKsnSegmentAlert());
            return CreateCommand(link);
        }

        public NavigateExternalCommand GetHelpInstallPasswordManagerAlertLinkCommand()
        {
            Lazy<string> link = new Lazy<string>(_productUrlProvider.HelpInstallPasswordManagerAlert());
            return CreateCommand(link);
        }

        public NavigateExternalCommand GetHelpAskRebootAlertLinkCommand()
        {
            Lazy<string> link = new Lazy<string>(_productUrlProvider.HelpAskRebootAlert());
            return CreateCommand(link);
        }

        public NavigateExternalCommand GetHelpDebuggingMechanismsDisabledAlertLinkCommand()
        {
            Lazy<string> link = new Lazy<string>(_productUrlProvider.HelpDebuggingMechanismsDisabledAlert());
            return CreateCommand(link);
        }

        public NavigateExternalCommand GetHelpAvsMalwareCryptojackingDetectedAlertLinkCommand()
        {
            Lazy<string> link = new Lazy<string>(_productUrlProvider.HelpAvsMalwareCryptojackingDetectedAlert());
            return CreateCommand(link);
        }

        public NavigateExternalCommand GetHelpWiFiClearPasswordAlertLinkCommand()
        {
            Lazy<string> link = new Lazy<string>(_productUrlProvider.HelpWiFiClearPasswordAlert());
            return CreateCommand(link);
        }

        public NavigateExternalCommand GetHelpHipsAlertLinkCommand()
        {
            Lazy<string> link = new Lazy<string>(_productUrlProvider.HelpHipsAlert());
            return CreateCommand(link);
        }

        public NavigateExternalCommand GetHelpAiAlertLinkCommand()
        {
            Lazy<string> link = new Lazy<string>(_productUrlProvider.HelpAiAlert());
            return CreateCommand(link);
        }

        public NavigateExternalCommand GetHelpHipsGroupAlertLinkCommand()
        {
            Lazy<string> link = new Lazy<string>(_productUrlProvider.HelpHipsGroupAlert());
            return CreateCommand(link);
        }

        public NavigateExternalCommand GetHelpHipsTaskAlertLinkCommand()
        {
            Lazy<string> link = new Lazy<string>(_productUrlProvider.HelpHipsTaskAlert());
            return CreateCommand(link);
        }

        public NavigateExternalCommand GetHelpAskObjectPasswordAlertLinkCommand()
        {
            Lazy<string> link = new Lazy<string>(_productUrlProvider.HelpAskObjectPasswordAlert());
            return CreateCommand(link);
        }

        public NavigateExternalCommand GetHelpSwActiveDetectAlertLinkCommand()
        {
            Lazy<string> link = new Lazy<string>(_productUrlProvider.HelpSwActiveDetectAlert());
            return CreateCommand(link);
        }

        /// <summary>
        /// T is limited to PragueStruct, and both AskObjectAction and AskGuiAction callers pass
        /// through here. Both lambdas read link.Value, and a Lazy hands out the same value after
        /// its first read, so the can-execute check and the action see the same URL.
        /// </summary>
        private NavigateExternalCommand CreateCommand<T>(Lazy<string> link, T action) where T : PragueStruct
        {
            return new NavigateExternalCommand(
                () =>
                {
                    // Tracing comes before the browser call, so the URL is already logged when the
                    // open is attempted.
                    AlertTracer.TraceProcessingInformation(action, "Going to show link {0}", link.Value);
                    WebBrowserLauncher.OpenInDefaultBrowserAsync(link.Value);
                }, 
                canExecuteMethod: () => !string.IsNullOrEmpty(link.Value));
        }

        /// <summary>
        /// Behaves the same as the generic overload, except the trace line is not tied to an alert
        /// action.
        /// </summary>
        private NavigateExternalCommand CreateCommand(Lazy<string> link)
        {
            return new NavigateExternalCommand(
                () =>
                {
                    AlertTracer.TraceInformation("Going to show link {0}", link.Value);
                    WebBrowserLauncher.OpenInDefaultBrowserAsync(link.Value);
                },
                canExecuteMethod: () => !string.IsNullOrEmpty(link.Value));
        }
    }
}
