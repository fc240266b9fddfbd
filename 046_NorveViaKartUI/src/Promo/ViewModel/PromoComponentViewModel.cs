using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kart.UI.Promo.ViewModel
{
    /// <summary>
    /// Инкапсулирует состояние компонента защиты с точки зрения информации о поставляемости составных частей
    /// </summary>
    public sealed class PromoComponentViewModel : BaseViewModel
    {
        /// <summary>
        /// Both values are fixed at construction and never raise change notification. To change
        /// availability, create a new instance.
        /// </summary>
        public PromoComponentViewModel(PromoComponentType promoComponentType, bool isAvailable)
        {
            PromoComponentType = promoComponentType;
            IsAvailable = isAvailable;
        }

        /// <summary>
        /// Тип компонента
        /// </summary>
        public PromoComponentType PromoComponentType { get; }

        /// <summary>
        /// Указывает, поставляется ли компонент с данным продуктом
        /// </summary>
        public bool IsAvailable { get; }
    }
}
