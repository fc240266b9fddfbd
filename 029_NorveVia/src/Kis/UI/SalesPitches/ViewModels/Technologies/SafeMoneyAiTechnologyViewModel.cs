/*
 * Tile view model for the SafeMoney technology. It passes AiTechnologyType.SafeMoney to the base
 * class and adds nothing else.
 */
using NorveVia.Kis.UI.SalesPitches.Models;
using NorveVia.Kis.UI.SalesPitches.ViewModels.Technologies;

namespace NorveVia.Kis.UI.SalesPitches.ViewModels.Technologies
{
    public sealed class SafeMoneyAiTechnologyViewModel : BaseAiTechnologyViewModel
    {
        public SafeMoneyAiTechnologyViewModel() : base(AiTechnologyType.SafeMoney)
        {
        }
    }
}
