/*
 * Builds string technical ids for view models, optionally through a supplied builder, and for
 * commands from click info.
 */
using NorveVia.UI.Core.Statistic;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics
{
    public interface ITechnicalIdFactory
    {
        string CreateViewModelTechnicalId(object viewModel);
        string CreateViewModelTechnicalId(object viewModel, TechnicalIdBuilder builder);
        string CreateCommandTechnicalId(ClickInfo clickInfo);
    }
}
