namespace NorveVia.UI.Common.Statistic.UiEventStatistics
{
    /// <summary>
    /// Helps recognize events and add statistic parameters to them
    /// </summary>
    public interface IUiEventStatisticsController
    {
        /// <summary>
        /// Returns a business identifier of an event
        /// </summary>
        string GetBusinessIdentifier(string technicalIdentifier);

        /// <summary>
        /// Returns a pair of business identifier and scenario of a UI event.
        /// </summary>
        /// <param name="technicalIdentifier">Technical indentifier of UI event</param>
        /// <returns>Pair of business identifier and scenario of a UI event</returns>
        (string businessIdentifier, string scenario) GetBusinessIdentifierAndScenario(string technicalIdentifier);

        /// <summary>
        /// Tells whether events with this business identifier should be recorded.
        /// </summary>
        bool IsIdentifierEnabled(string businessIdentifier);
        
        /// <summary>
        /// Feature name used for an event, looked up through its technical identifier.
        /// </summary>
        string GetFeatureNameByTechnicalIdentifier(UiEvent uiEvent);
    }
}
