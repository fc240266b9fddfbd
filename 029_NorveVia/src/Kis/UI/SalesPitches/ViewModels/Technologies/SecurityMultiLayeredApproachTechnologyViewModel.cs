/*
 * Card for the multi-layered security approach; it only sets its TechnologyType and stays
 * available.
 */
using NorveVia.Kis.UI.SalesPitches.Models;

namespace NorveVia.Kis.UI.SalesPitches.ViewModels.Technologies;

public sealed class SecurityMultiLayeredApproachTechnologyViewModel : BaseTechnologyViewModel
{
    public SecurityMultiLayeredApproachTechnologyViewModel() : base(TechnologyType.SecurityMultiLayeredApproach) { }
}
