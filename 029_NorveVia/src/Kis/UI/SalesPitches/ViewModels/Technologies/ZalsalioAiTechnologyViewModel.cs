using NorveVia.Kis.UI.SalesPitches.Models;

namespace NorveVia.Kis.UI.SalesPitches.ViewModels.Technologies
{
    /// <summary>
    /// Plain tile that only fixes the Zalsalio technology type, with no extra rules.
    /// </summary>
    public sealed class ZalsalioAiTechnologyViewModel : BaseAiTechnologyViewModel
    {
        public ZalsalioAiTechnologyViewModel() : base(AiTechnologyType.Zalsalio)
        {
        }
    }
}
