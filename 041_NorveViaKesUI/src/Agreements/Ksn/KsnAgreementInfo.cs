/*
 * Holds a Ksn agreement's text and its request and statistics identifiers as read-only values set
 * once by the constructor, and traces both identifiers.
 */
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kes.UI.Agreements.Ksn;

public class KsnAgreementInfo
{
    private static readonly ComponentTracer Tracer = ComponentTracer.Get("KesKsnAgreementManager");

    public KsnAgreementInfo(string agreementText, string requestId, string statisticsId)
    {
        RequestId = requestId;
        StatisticsId = statisticsId;
        AgreementText = agreementText;

        // Only the two identifiers are written to the trace; the agreement text is left out.
        Tracer.TraceInformation($"Ksn agreement info RequestId = {RequestId}, StatisticsId = {StatisticsId}");
    }

    public string? RequestId { get; }

    public string? StatisticsId { get; }

    public string? AgreementText { get; }
}
