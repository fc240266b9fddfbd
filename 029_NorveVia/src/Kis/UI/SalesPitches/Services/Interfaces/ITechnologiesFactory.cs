/*
 * Creates an array of technology view models that all share one base type.
 */
using NorveVia.Kis.UI.SalesPitches.ViewModels.Technologies;
using NorveVia.Kis.UI.SalesPitches.ViewModels.Technologies;

namespace NorveVia.Kis.UI.SalesPitches.Services.Interfaces;

public interface ITechnologiesFactory
{
    BaseAiTechnologyViewModel[] CreateTechnologies();
}
