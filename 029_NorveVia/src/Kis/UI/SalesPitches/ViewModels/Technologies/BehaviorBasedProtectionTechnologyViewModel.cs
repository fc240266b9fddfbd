/*
 * Card for behavior-based protection; it sets only its TechnologyType and always stays available.
 */
using NorveVia.Kis.UI.SalesPitches.Models;

namespace NorveVia.Kis.UI.SalesPitches.ViewModels.Technologies;

public sealed class BehaviorBasedProtectionTechnologyViewModel : BaseTechnologyViewModel
{
    public BehaviorBasedProtectionTechnologyViewModel() : base(TechnologyType.BehaviorBasedProtection) { }
}
