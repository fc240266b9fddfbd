/*
 * Runs a step over one UI event, returning nothing.
 */
namespace NorveVia.UI.Common.Statistic.UiEventStatistics
{
    public interface IUiEventStatisticsPreprocessor
    {
        void Preprocess(UiEvent uiEvent);
    }
}
