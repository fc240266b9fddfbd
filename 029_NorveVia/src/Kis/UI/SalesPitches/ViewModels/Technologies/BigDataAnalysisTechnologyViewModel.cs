/*
 * Card for big-data analysis that sets only its TechnologyType and stays available.
 */
using NorveVia.Kis.UI.SalesPitches.Models;

namespace NorveVia.Kis.UI.SalesPitches.ViewModels.Technologies;

public sealed class BigDataAnalysisTechnologyViewModel : BaseTechnologyViewModel
{
    public BigDataAnalysisTechnologyViewModel() : base(TechnologyType.BigDataAnalysis) { }
}
