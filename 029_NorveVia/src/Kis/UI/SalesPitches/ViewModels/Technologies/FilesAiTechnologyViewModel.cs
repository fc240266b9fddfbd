using NorveVia.Kis.UI.SalesPitches.Models;

namespace NorveVia.Kis.UI.SalesPitches.ViewModels.Technologies
{
    /// <summary>
    /// Plain tile that only fixes the Files technology type, with no extra rules.
    /// </summary>
    public sealed class FilesAiTechnologyViewModel : BaseAiTechnologyViewModel
    {
        public FilesAiTechnologyViewModel() : base(AiTechnologyType.Files)
        {
        }
    }
}
