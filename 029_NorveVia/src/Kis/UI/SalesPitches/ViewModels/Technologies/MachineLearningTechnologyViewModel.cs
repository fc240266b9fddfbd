/*
 * Card for machine learning; it sets only its TechnologyType and stays available.
 */
using NorveVia.Kis.UI.SalesPitches.Models;

namespace NorveVia.Kis.UI.SalesPitches.ViewModels.Technologies;

public sealed class MachineLearningTechnologyViewModel : BaseTechnologyViewModel
{
    public MachineLearningTechnologyViewModel() : base(TechnologyType.MachineLearning) { }
}
