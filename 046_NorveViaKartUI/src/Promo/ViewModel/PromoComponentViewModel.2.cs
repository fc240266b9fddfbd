/*
 * Immutable view model that pairs one promo component type with whether it is offered; both values
 * are fixed at construction.
 */
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kart.UI.Promo.ViewModel;

public sealed class PromoComponentViewModel : BaseViewModel
{
    public PromoComponentViewModel(PromoComponentType promoComponentType, bool isAvailable)
    {
        PromoComponentType = promoComponentType;
        IsAvailable = isAvailable;
    }

    public PromoComponentType PromoComponentType { get; }

    public bool IsAvailable { get; }
}
