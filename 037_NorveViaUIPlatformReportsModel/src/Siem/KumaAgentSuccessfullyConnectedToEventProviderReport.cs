/*
 * Binds the view for successful connections to an event provider to the connector report columns
 * and adds none.
 */
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Siem;
[Table(Name = "KumaAgentSuccessfullyConnectedToEventProviderReport_raw_View")]
public sealed class KumaAgentSuccessfullyConnectedToEventProviderReport : KumaAgentConnectorReport;
