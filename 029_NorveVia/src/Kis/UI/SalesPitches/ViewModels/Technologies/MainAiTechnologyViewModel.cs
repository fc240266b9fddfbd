using NorveVia.Kis.UI.SalesPitches.Models;

namespace NorveVia.Kis.UI.SalesPitches.ViewModels.Technologies
{
    /// <summary>
    /// Plain tile that only fixes the Main technology type, with no extra rules.
    /// </summary>
    public sealed class MainAiTechnologyViewModel : BaseAiTechnologyViewModel
    {
        public MainAiTechnologyViewModel() : base(AiTechnologyType.Main)
        {
        }
    }
}
