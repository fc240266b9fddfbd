/*
 * Common base for the sales pitch technology view models. Each one holds its technology type, and
 * IsAvailable stays true unless a subclass overrides it.
 */
using NorveVia.Kis.UI.SalesPitches.Models;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.SalesPitches.ViewModels.Technologies
{
    public abstract class BaseAiTechnologyViewModel : BaseViewModel
    {
        public virtual bool IsAvailable { get; } = true;

        public BaseAiTechnologyViewModel(AiTechnologyType technologyType) : base("SalesPitches")
        {
            TechnologyType = technologyType;
        }

        public AiTechnologyType TechnologyType { get; }
    }
}
