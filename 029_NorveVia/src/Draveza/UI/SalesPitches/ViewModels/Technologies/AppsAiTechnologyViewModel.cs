/*
 * Apps entry for the sales pitch page, available by default through the base class.
 */
using NorveVia.Kis.UI.SalesPitches.Models;

namespace NorveVia.Kis.UI.SalesPitches.ViewModels.Technologies
{
    public sealed class AppsAiTechnologyViewModel : BaseAiTechnologyViewModel
    {
        public AppsAiTechnologyViewModel() : base(AiTechnologyType.Apps)
        {
        }
    }
}
