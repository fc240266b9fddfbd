/*
 * Abstract base for sales-pitch technology cards. It stores each card's TechnologyType and reports
 * the card as available unless a subclass overrides IsAvailable.
 */
using NorveVia.Kis.UI.SalesPitches.Models;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.SalesPitches.ViewModels.Technologies;

public abstract class BaseTechnologyViewModel : BaseViewModel
{
    public TechnologyType TechnologyType { get; }

    public virtual bool IsAvailable { get; } = true;

    public BaseTechnologyViewModel(TechnologyType technologyType) : base("SalesPitches")
    {
        TechnologyType = technologyType;
    }
}
