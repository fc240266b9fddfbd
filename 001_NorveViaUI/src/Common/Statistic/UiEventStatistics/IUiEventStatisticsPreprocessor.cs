/*
 * Preprocesses a UiEvent; with a void return, any result lands on the passed event.
 */
using JetBrains.Annotations;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics
{
    [PublicAPI]
    public interface IUiEventStatisticsPreprocessor
    {
        void Preprocess(UiEvent uiEvent);
    }
}
