namespace NorveVia.UI.Platform.Reports.Model.ClearReports
{
#region [Generated code]
    /// <summary>
    /// Тип события журнала категории SystemAuditReportCategory.
    /// </summary>
    public enum SystemAuditReportEventType
    {
        /// <summary>
        /// Операция очистки журнала завершилась успешно.
        /// </summary>
        ReportCleaned = 217,
    }
#endregion
}
