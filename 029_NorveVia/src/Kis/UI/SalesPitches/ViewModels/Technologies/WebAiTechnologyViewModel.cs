/*
 * Tile view model that passes AiTechnologyType.Web to the base class and adds no behavior of its
 * own.
 */
using NorveVia.Kis.UI.SalesPitches.Models;
using NorveVia.Kis.UI.SalesPitches.ViewModels.Technologies;

namespace NorveVia.Kis.UI.SalesPitches.ViewModels.Technologies
{
    public sealed class WebAiTechnologyViewModel : BaseAiTechnologyViewModel
    {
        public WebAiTechnologyViewModel() : base(AiTechnologyType.Web)
        {
        }
    }
}
