/*
 * Card for ransomware protection that supplies only its TechnologyType and always stays available.
 */
using NorveVia.Kis.UI.SalesPitches.Models;

namespace NorveVia.Kis.UI.SalesPitches.ViewModels.Technologies;

public sealed class RansomwareProtectionTechnologyViewModel : BaseTechnologyViewModel
{
    public RansomwareProtectionTechnologyViewModel() : base(TechnologyType.RansomwareProtection) { }
}
