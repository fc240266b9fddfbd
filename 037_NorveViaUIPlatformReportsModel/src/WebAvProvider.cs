/*
 * Builds the web protection report feed from four sources: web report rows, BrowserSslProblemEvent
 * rows converted to WebAvReport, profile rows and profile settings rows. Each source goes through
 * CommonFilter, and each row is wrapped in a WebAvReportUnion. When the constructor flag is false,
 * WebSslInvalidCertificateProcessedEvent rows are also converted into denied WebAvReport items and
 * appended. All concatenation happens in memory after AsEnumerable.
 */
using NorveVia.Platform.NativeInterop.Enums.TrafficMonitor;
using NorveVia.UI.Platform.Core.Helpers;
using NorveVia.UI.Platform.Core.Services;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.WebAv;
using LinqToDB.Data;

namespace NorveVia.UI.Platform.Reports.Model;

public sealed class WebAvProvider : UnionProvider<WebAvReportUnion, WebAvReport, WebAvProfileReport>
{
    /// <summary>
    /// Set once in the constructor; it decides whether invalid-certificate events are included in
    /// the feed.
    /// </summary>
    private bool _isKesProduct;

    public WebAvProvider(string dbLocation, bool isKes) : base(dbLocation)
    {
        _isKesProduct = isKes;
    }


    protected override IQueryable<WebAvReportUnion> GetItems(DataConnection db)
    {
        var webAvTask = CommonFilter(db.GetTable<WebAvReport>());
        var profileItems = CommonFilter(db.GetTable<WebAvProfileReport>());
        var profileSettingItems = CommonFilter(db.GetTable<WebAvProfileSettingsReport>());
        IQueryable<BrowserSslProblemEvent> connectToDangerItems = db.GetTable<BrowserSslProblemEvent>();
        connectToDangerItems = CommonFilter(connectToDangerItems);

        // Projects SSL problem events onto WebAvReport so they fill the TaskReport slot. Only the
        // listed fields are copied, the problem type goes to BrowserSslProblemType, and every
        // other WebAvReport property keeps its default.
        var connectToDangerItemsConvert = connectToDangerItems.Select(s =>
                    new WebAvReport
                    {
                        ApplicationPid = s.ApplicationPid,
                        ApplicationDescription = s.ApplicationDescription,
                        ApplicationName = s.ApplicationName,
                        ApplicationDirectory = s.ApplicationDirectory,
                        TimeStamp = s.TimeStamp,
                        Severity = s.Severity,
                        TaskGroup = s.TaskGroup,
                        TaskId = s.TaskId,
                        EventId = s.EventId,
                        BrowserSslProblemType = s.ProblemType
                    });
        
        // Output order is web rows, converted SSL problem events, profile rows, settings rows, and
        // finally the optional certificate events.
        var result = webAvTask.Select(s => new WebAvReportUnion
            {
                TaskReport = s,
                TaskProfileReport = null
            })
            .AsEnumerable()
            .Concat(connectToDangerItemsConvert.Select(s => new WebAvReportUnion
            {
                TaskReport = s,
                TaskProfileReport = null
            }))
            .Concat(profileItems.Select(b => new WebAvReportUnion
            {
                TaskReport = null,
                TaskProfileReport = b
            }))
            .Concat(profileSettingItems.Select(b => new WebAvReportUnion
            {
                TaskReport = null,
                TaskProfileReport = b
            }));

        // Certificate events are added only when the isKes argument was false.
        if (!_isKesProduct)
        {
            // Each certificate event becomes a WebAvReport with the domain name as ObjectName and
            // a fixed Verdict.eDENIED. Its certificate status is cast through uint to SslResult,
            // so the numeric values carry over unchanged.
            var securedElaboration =
                from secured in CommonFilter(db.GetTable<WebSslInvalidCertificateProcessedEvent>())
                select new WebAvReport
                {
                    ApplicationPid = secured.ApplicationPid,
                    ApplicationDescription = secured.ApplicationDescription,
                    ApplicationName = secured.ApplicationName,
                    ApplicationDirectory = secured.ApplicationDirectory,
                    TimeStamp = secured.TimeStamp,
                    Severity = secured.Severity,
                    TaskGroup = secured.TaskGroup,
                    TaskId = secured.TaskId,
                    EventId = secured.EventId,
                    ObjectName = secured.DomainName,
                    Verdict = Verdict.eDENIED,
                    CertificateStatus = (SslResult)(uint)secured.CertificateStatus
                };

            // This Concat runs on the in-memory sequence, so the certificate query also executes
            // as a separate query.
            result = result.Concat(securedElaboration.Select(s => new WebAvReportUnion
            {
                TaskReport = s,
                TaskProfileReport = null
            }));
        }
        // Operators applied later to the returned queryable run in memory over the combined items.
        return result.AsQueryable();
    }
}
