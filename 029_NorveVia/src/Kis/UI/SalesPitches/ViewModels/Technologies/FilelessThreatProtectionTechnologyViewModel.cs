/*
 * Card for fileless threat protection; it supplies only its TechnologyType and stays available.
 */
using NorveVia.Kis.UI.SalesPitches.Models;

namespace NorveVia.Kis.UI.SalesPitches.ViewModels.Technologies;

public sealed class FilelessThreatProtectionTechnologyViewModel : BaseTechnologyViewModel
{
    public FilelessThreatProtectionTechnologyViewModel() : base(TechnologyType.FilelessThreatProtection) { }
}
