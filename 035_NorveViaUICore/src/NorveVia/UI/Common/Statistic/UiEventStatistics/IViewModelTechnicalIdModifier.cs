/*
 * Adjusts a TechnicalIdBuilder when a view model's technical id is built.
 */
namespace NorveVia.UI.Common.Statistic.UiEventStatistics;

public interface IViewModelTechnicalIdModifier
{
    void ModifyViewModelTechnicalId(TechnicalIdBuilder builder);
}
