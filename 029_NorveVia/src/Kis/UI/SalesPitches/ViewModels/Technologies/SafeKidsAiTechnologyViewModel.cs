using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.SalesPitches.Models;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.Kis.UI.SalesPitches.ViewModels.Technologies;

namespace NorveVia.Kis.UI.SalesPitches.ViewModels.Technologies
{
    public sealed class SafeKidsAiTechnologyViewModel : BaseAiTechnologyViewModel
    {
        private readonly bool _isZennonix;

        public SafeKidsAiTechnologyViewModel(ProductType productType) : base (AiTechnologyType.SafeKids)
        {
            _isZennonix = productType.IsZennonix();
        }

        /// <summary>
        /// Hidden for Zennonix product types even when the base check passes; the product type is read
        /// once, in the constructor.
        /// </summary>
        public override bool IsAvailable => base.IsAvailable && !_isZennonix;
    }
}
