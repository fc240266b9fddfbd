/*
 * Exports report events for a profile to a file. The profile is mapped to an events pane type
 * through the shared static map, and a fixed query is passed to the lazily created reports
 * exporter. The work runs on a pool task, but the caller blocks until both the export and its
 * error handling finish.
 */
namespace NorveVia.Kis.UI.Reporting.Model;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Framework.Log;
using NorveVia.Kis.UI.Reporting.ViewModel;

public class ReportEventExporter
{
    private static readonly ComponentTracer Trace = ComponentTracer.Get("Reporting");

    private static Dictionary<EventsPaneType, IEnumerable<ProfileName>> _paneTypeMapper;

    private readonly Lazy<ReportsExporter> _reportsExporter;

    public void ExportToFile(ProfileName profileName, string fileName, bool isDetailedExport)
    {
        // A blank file name is only traced, and nothing is exported.
        if (string.IsNullOrWhiteSpace(fileName))
        {
            Trace.TraceError("File name for export reports is empty");

            return;
        }

        var type = ConvertProfileToEventPaneType(profileName);
        Trace.TraceInformation($"Starting exporting reports to file for profile {profileName}, at pane type {type} to {fileName} with details [{isDetailedExport}]");
        Task.Factory.StartNew(() =>
        {
            // Events are sorted oldest first, up to the last second of tomorrow in UTC. A detailed
            // export takes all basic severities, and any other export takes only high and medium.
            var queryParameters = new QueryParameters
            {
                PropertyName = nameof(ReportModels.ReportEventViewModelBase.TimeStamp),
                Direction = SortDirection.Ascending,
                From = new DateTime(2000, 1, 1),
                To = DateTime.UtcNow.AddDays(1).AddSeconds(-1),
                SeverityFlags = isDetailedExport ? SeverityFlags.AllBasic : SeverityFlags.High | SeverityFlags.Medium,
            };

            // The all-logs pane becomes one export call for each other mapped pane, all into the
            // same file.
            if (type == EventsPaneType.LogsAll)
            {
                foreach (var paneType in _paneTypeMapper.Keys.Where(k => k != EventsPaneType.LogsAll))
                {
                    _reportsExporter.Value.Export(fileName, paneType, queryParameters, true);
                }
            }
            else
            {
                 _reportsExporter.Value.Export(fileName, type, queryParameters);
            }
        }).ContinueWith(t =>
        {
            var ex = t.Exception;
            if (ex is not null)
                ExceptionPolicy.ProcessExceptionWithMessage(ex, "ExportReportsFailed", "Common");
        })
                          .Wait();
    }

    /// <summary>
    /// Returns the first entry whose list holds the profile or is empty, so an empty list acts as a
    /// catch-all. When nothing matches, First throws InvalidOperationException.
    /// </summary>
    private static EventsPaneType ConvertProfileToEventPaneType(ProfileName profile)
    {
        return _paneTypeMapper
               .First(pair => pair.Value.Contains(profile) || !pair.Value.Any())
               .Key;
    }
}
