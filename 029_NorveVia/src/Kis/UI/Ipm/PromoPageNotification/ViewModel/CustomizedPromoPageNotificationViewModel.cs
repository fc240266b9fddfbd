using System;
using System.Windows.Input;
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Ipm.PromoPageNotification.ViewModel
{
    /// <summary>
    /// View model of the promo page a customized notification opens in the main window: the promo
    /// page's title and the notification's button, which runs the notification's command.
    /// </summary>
    public sealed class CustomizedPromoPageNotificationViewModel : BaseViewModel
    {
        public CustomizedPromoPageNotificationViewModel(
            RecommendationPromoPage promoPage,
            NotificationCommand command,
            Option<string> buttonName,
            Guid contentId)
        {
            Title = Guard.EnsureArgumentIsNotNull(promoPage).Title;
            ButtonCommand = Guard.EnsureArgumentIsNotNull(command).Command;
            // A notification without a button name shows no button.
            ButtonName = Guard.EnsureArgumentIsNotNull(buttonName).HasValue ? buttonName.Value : null;
            ContentId = contentId;
        }

        public string Title { get; }

        public string ButtonName { get; }

        public bool IsButtonVisible => ButtonName != null;

        public ICommand ButtonCommand { get; }

        /// <summary>
        /// The IPM content the notification came with.
        /// </summary>
        public Guid ContentId { get; }
    }
}
