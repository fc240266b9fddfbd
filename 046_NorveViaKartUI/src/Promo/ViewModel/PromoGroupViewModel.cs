using NorveVia.Kart.UI.Protection.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace NorveVia.Kart.UI.Promo.ViewModel
{
    /// <summary>
    /// Инкапсулирует состояние группы защиты с точки зрения информации о поставляемости составных частей
    /// </summary>
    public sealed class PromoGroupViewModel : BaseViewModel
    {
        /// <summary>
        /// Items must not be null. The factory is only checked here and is called later, when the
        /// command runs.
        /// </summary>
        public PromoGroupViewModel(IReadOnlyCollection<PromoComponentViewModel> items, ProtectionGroup group
            , Func<ProtectionGroup, ShowGroupInformationInteractionObject> showGroupInformationInteractionObjectFactory)
        {
            Group = group;
            Items = Guard.EnsureArgumentIsNotNull(items);
            Guard.ArgumentIsNotNull(showGroupInformationInteractionObjectFactory);
            // Each execution calls the factory with Group and raises the request with the result.
            // Nothing appears unless a view listens to the request.
            ShowInformation = new DelegateCommand(() => ShowGroupInformationInteractionRequest.Raise(showGroupInformationInteractionObjectFactory(Group)));
        }

        /// <summary>
        /// Тип группы
        /// </summary>
        public ProtectionGroup Group { get; }

        /// <summary>
        /// Коллекция компонентов группы и данных об их состоянии
        /// </summary>
        public IReadOnlyCollection<PromoComponentViewModel> Items { get; }

        /// <summary>
        /// Команда отображения информации о группе в заметке
        /// </summary>
        public ICommand ShowInformation { get; }

        /// <summary>
        /// Запрос отображения информации о группе в заметке
        /// </summary>
        public InteractionRequest<ShowGroupInformationInteractionObject> ShowGroupInformationInteractionRequest { get; } = new InteractionRequest<ShowGroupInformationInteractionObject>();
    }
}
