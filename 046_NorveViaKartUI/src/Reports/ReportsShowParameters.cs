/*
 * Carries optional hints for which events pane and report period to open.
 */
using NorveVia.Kis.UI.Reporting.ViewModel;

namespace NorveVia.Kart.UI.Reports;

public sealed record ReportsShowParameters(EventsPaneType? EventsPaneType = null, ReportsPeriod? ReportPeriod = null);
