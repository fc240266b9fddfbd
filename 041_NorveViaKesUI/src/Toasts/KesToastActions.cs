/*
 * Turns toast clicks into UI navigation and product operations. OpenReportsConvertToProtocolUri
 * encodes a report record as an OpenReports protocol URI with the arguments "data",
 * "reportEventId" and "reportTimeStampId", and ExecuteAction's OpenReports branch reads those same
 * keys back to open that report. ExecuteAction dispatches on the action. Most actions open a
 * detailed reports pane, and others start an update, reboot, open a browser link or call the
 * actions executer. The navigator, updater task, URL provider and other fields it uses are not
 * declared in this class, so they come from ToastActionsBase.
 */
namespace NorveVia.Kes.UI.Toasts;

using System;
using System.Collections.Generic;
using System.Globalization;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.Platform.NativeInterop.Product.Subsystem.Reporting;
using NorveVia.Platform.UI.Toasts;
using NorveVia.UI.Common;
using NorveVia.UI.Common.PlatformImplementation.Helpers;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Diagnostics;
using NorveVia.UI.Platform.Services.Reports;
using NorveVia.UI.Platform.Services.Shutdown;
using NorveVia.UI.Platform.Services.Toasts;
using NorveVia.Kes.UI.Reporting.Converters;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.UI.Platform.Toasts;
using NorveVia.UI.Framework.Extensions.Dictionaries;

/// <summary>
/// Kes toas actions driver.
/// </summary>
public class KesToastActions : ToastActionsBase
{
    /// <summary>
    /// Converts KesToastActionsBase.ActionLink to protocol url.
    /// </summary>
    /// <param name="reportRecord">Report message.</param>
    /// <returns>url.</returns>
    public static string OpenReportsConvertToProtocolUri(ReportRecord reportRecord)
    {
        // The task id is cast to TaskId and mapped to the events pane that lists that task's
        // reports. The pane's enum name becomes the "data" argument that ExecuteAction later
        // parses back with Enum.TryParse.
        var reportPane = KesTaskIdToEventsPaneConverter.SelectReportPane((TaskId)reportRecord.TaskId);

        // The timestamp is written as a UTC file-time number and the event id as unsigned integer
        // text, so that ExecuteAction can parse them back as long and uint and rebuild the
        // ReportId.
        return ConvertToProtocolUri(
            ToastAction.OpenReports,
            new Dictionary<string, string>
            {
                { "data", reportPane.ToString() },
                { "reportEventId", reportRecord.EventId.ToString() },
                { "reportTimeStampId", reportRecord.Timestamp.ToFileTimeUtcSafe().ToString() },
            });
    }

    /// <inheritdoc/>
    public void ExecuteAction(ToastAction action, Dictionary<string, string> args)
    {
        // An action with no matching case falls out of the switch and does nothing. None and
        // ShowMitmApplicationIncompatibilityWarning also do nothing, explicitly.
        switch (action)
        {
            case ToastAction.None:
                break;

            case ToastAction.ShowSupportTools:
                _viewNavigator.ShowSupportTools();
                break;

            case ToastAction.OpenReports:
                ToastTracer.TraceInformation("open reports");
                // A missing "data" value is read as an empty string. Enum.TryParse rejects the
                // empty string, so that case takes the error branch. Numeric text such as "3" is
                // still accepted by Enum.TryParse, even when no member has that value.
                var arg = args.GetOrAdd("data", string.Empty);

                if (Enum.TryParse(arg, out EventsPaneType paneType))
                {
                    string reportEventId = args.GetOrAdd("reportEventId", string.Empty);
                    string reportTimeStampId = args.GetOrAdd("reportTimeStampId", string.Empty);

                    // Both ids must parse with the invariant culture. If either is missing (empty)
                    // or malformed, the pane opens without a preselected report. For example, "42"
                    // and "133500000000000000" give EventId 42 and TimeStamp 133500000000000000.
                    if (uint.TryParse(reportEventId, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out uint rEventId) &&
                        long.TryParse(reportTimeStampId, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out long repTimeStampId))
                    {
                        ReportId id = new ()
                        {
                            EventId = rEventId,
                            TimeStamp = repTimeStampId,
                        };

                        // Passing ReportPeriod.Last together with the id asks the reports view to
                        // open at this exact record.
                        _viewNavigator.ShowDetailedReports(paneType, ReportPeriod.Last, id);
                    }
                    else
                    {
                        // The pane is known but the record is not, so only the pane for the last
                        // period opens.
                        _viewNavigator.ShowDetailedReports(paneType, ReportPeriod.Last);
                    }
                }
                else
                {
                    // If the pane cannot be determined, the error is traced and the general
                    // reports view opens, so the click still shows something.
                    ToastTracer.TraceError("Failed to to parse eventsPaneType: {0}", arg);
                    _viewNavigator.ShowReports(EmptyPurchaseScenario.Instance);
                }

                break;

            case ToastAction.ViewQuarantineReports:
                // Quarantine is the only pane here opened with ReportPeriod.All. The other panes
                // use the overload's default period.
                _viewNavigator.ShowDetailedReports(EventsPaneType.Quarantine, ReportPeriod.All);
                break;

            case ToastAction.ViewBackupReports:
                _viewNavigator.ShowDetailedReports(EventsPaneType.Backup);
                break;

            case ToastAction.ViewEventReports:
                _viewNavigator.ShowDetailedReports(EventsPaneType.EventLogPane);
                break;

            case ToastAction.ViewTaskReports:
                _viewNavigator.ShowDetailedReports(EventsPaneType.TaskEvents);
                break;

            case ToastAction.ViewDBUpdatesReports:
                _viewNavigator.ShowDetailedReports(EventsPaneType.DbUpdatesPane);
                break;

            case ToastAction.ViewKesHipsActivityReports:
                _viewNavigator.ShowDetailedReports(EventsPaneType.KesHipsActivityReport);
                break;

            case ToastAction.ViewNetworkReports:
                _viewNavigator.ShowDetailedReports(EventsPaneType.KesNetworkActivityReport);
                break;

            case ToastAction.ViewApplicationControlReports:
                _viewNavigator.ShowDetailedReports(EventsPaneType.ApplicationRequestReport);
                break;

            case ToastAction.ViewDeviceControlReports:
                _viewNavigator.ShowDetailedReports(EventsPaneType.DeviceControlReport);
                break;

            case ToastAction.ViewWebControlReports:
                _viewNavigator.ShowDetailedReports(EventsPaneType.WebControlReport);
                break;

            case ToastAction.ViewDataControlReports:
                _viewNavigator.ShowDetailedReports(EventsPaneType.DataControlReport);
                break;

            case ToastAction.UpdateNow:
                // The update starts only when the updater task allows it, and it is marked as
                // user-initiated. Otherwise the click has no visible effect.
                if (_updaterTask.IsUpdateAllowed)
                {
                    _updaterTask.Start(RequestInitiatorTypeEx.User);
                }
                break;

            case ToastAction.ViewThreats:
                _viewNavigator.ShowDetailedReports(EventsPaneType.ThreatsPane);
                break;

            case ToastAction.ViewSubTasksThreats:
                _viewNavigator.ShowDetailedReports(EventsPaneType.ComponentThreats);
                break;

            case ToastAction.ViewTasksThreats:
                _viewNavigator.ShowDetailedReports(EventsPaneType.TaskThreats);
                break;

            case ToastAction.ViewRebootNeeded:
                _viewNavigator.ShowDetailedReports(EventsPaneType.RebootNeeded);
                break;

            case ToastAction.ViewRunningTaskThreats:
                _viewNavigator.ShowDetailedReports(EventsPaneType.RunningTaskThreatsPane);
                break;

            case ToastAction.ViewBlockedSmartHips:
                // This opens the same pane as ViewKesHipsActivityReports.
                _viewNavigator.ShowDetailedReports(EventsPaneType.KesHipsActivityReport);
                break;

            case ToastAction.ViewFirewallBlockedIpPackages:
                _viewNavigator.ShowDetailedReports(EventsPaneType.FirewallBlockedIpPackages);
                break;

            case ToastAction.ViewDeviceControlDeviceAttempts:
                _viewNavigator.ShowDetailedReports(EventsPaneType.DeviceControlDeviceAttempts);
                break;

            case ToastAction.SendMail:
                // The browser launch is not awaited, so ExecuteAction returns without waiting for
                // the link to open.
                NorveVia.UI.Common.WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.SilentUpdateErrorLink());
                break;

            case ToastAction.MakeReboot:
                _systemLifecycleOperations.RebootOperationSystemWithConfirm();
                break;

            case ToastAction.BuyOrupgradeLics:
                NorveVia.UI.Common.WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.LimitedBasesInfoLink("Toast"));
                break;
            case ToastAction.OpenNagScenario:
                // This first starts an update under the same condition as UpdateNow. It then
                // always opens the updater view, whether or not the update was started.
                if (_updaterTask.IsUpdateAllowed)
                {
                    _updaterTask.Start(RequestInitiatorTypeEx.User);
                }
                _viewNavigator.ShowUpdater(EmptyPurchaseScenario.Instance);
                break;

            case ToastAction.OpenNagScenarioWithoutUpdate:
                // This opens the updater view without starting an update.
                _viewNavigator.ShowUpdater(EmptyPurchaseScenario.Instance);
                break;

            case ToastAction.ShowIssuesResolution:
                _viewNavigator.ShowProblemList();
                break;

            case ToastAction.ShowSettings:
                _viewNavigator.ShowSettings(SettingsTabId.SettingsPane);
                break;

            case ToastAction.VaultShowNetworkMonitor:
                _viewNavigator.ShowNetworkMonitor(EmptyPurchaseScenario.Instance);
                break;

            case ToastAction.ShowMainWindow:
                _viewNavigator.ShowMainWindow();
                break;

            case ToastAction.ManageTrustedNetworks:
                _viewNavigator.ShowManageNetworks();
                break;

            case ToastAction.ShowWeakSettingsWarning:
                _viewNavigator.ShowWeakSettingsList();
                break;

            case ToastAction.ShowMitmApplicationIncompatibilityWarning:
                break;

            case ToastAction.ShowNotDefaultSecurityApplicationWarning:
                NorveVia.UI.Common.WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.NotDefaultSecurityApplicationLink());
                break;

            case ToastAction.ResolveMitmWebsiteIncompatibleList:
                _viewNavigator.ShowMitmWebsiteIncompatibleList();
                break;

            case ToastAction.ShowRequestsToDeviceControl:
                _viewNavigator.ShowDeviceControlRequestAccessWindow();
                break;

            case ToastAction.OpenQuestionnaireTip:
                // The sender, body and receiver are percent-decoded before use, while the guid is
                // passed through unchanged. Any missing key yields an empty string rather than an
                // exception.
                var messageSender = Uri.UnescapeDataString(args.GetOrAdd("messageSender", string.Empty));
                var messageBody = Uri.UnescapeDataString(args.GetOrAdd("messageBody", string.Empty));
                var messageReceiver = Uri.UnescapeDataString(args.GetOrAdd("messageReceiver", string.Empty));
                var messageGuid = args.GetOrAdd("messageGuid", string.Empty);

                SendRequest(messageSender, messageBody, messageReceiver, messageGuid);
                break;

            case ToastAction.EnableAutoRun:
                // These three actions are delegated to the actions executer, which is reached
                // through its Value property each time. EnableAd maps to EnableAutoUpdate and
                // EnableSd maps to EnableSelfDefense.
                _actionsExecuter.Value.EnableAutoRun();
                break;

            case ToastAction.EnableAd:
                _actionsExecuter.Value.EnableAutoUpdate();
                break;

            case ToastAction.EnableSd:
                _actionsExecuter.Value.EnableSelfDefense();
                break;
        }
    }
}
