namespace NorveVia.Kart.UI.Balloons.ViewModel
{
    using System.Windows.Input;
    using NorveVia.Kis.UI.Services;
    using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Balloons;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Images;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Platform.Balloons;
    using NorveVia.UI.Platform.Balloons.ViewModel;
    using NorveVia.UI.Platform.Services;
    using RegistrationMessageType = NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.Balloons.RegistrationMessageType;

    /// <summary>
    /// Represents balloon for displaying registration related notifications: registration success, prompt registration.
    /// </summary>
    public sealed class RegistrationBalloonViewModel : BalloonNotificationViewModel<RegistrationBalloon>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RegistrationBalloonViewModel"/> class
        /// with the specified notification and <paramref name="productUrlProvider"/> services.
        /// </summary>
        /// <param name="notification">
        /// The notification instance to use as balloon data source. Should not be null.
        /// </param>
        /// <param name="productUrlProvider">
        /// Product URL service (need for getting register online URL).
        /// </param>
        /// <param name="openUrlInDefaultBrowser">Open URL in the default browser.</param>
        public RegistrationBalloonViewModel(
            BalloonNotification notification,
            ProductUrlProvider productUrlProvider,
            OpenUrlInDefaultBrowser openUrlInDefaultBrowser)
            : base(notification)
        {
            Guard.ArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));
            Guard.ArgumentIsNotNull(openUrlInDefaultBrowser, nameof(openUrlInDefaultBrowser));

            // Captured once at construction, so the online registration link always matches the
            // message type of this notification even if the command runs later.
            MessageType = Data.MessageType;
            // The URL is resolved only when the command executes, not here; the type name is
            // passed along with it to identify where the link was opened from.
            RegisterOnline = new DelegateCommand(
                () => openUrlInDefaultBrowser.OpenExternalUrl(
                    productUrlProvider.KartRegisterOnline(MessageType),
                    GetType().Name));
        }

        /// <summary>
        /// Gets the command for starting registration on the site.
        /// </summary>
        public ICommand RegisterOnline { get; }

        /// <summary>
        /// Gets the kind of registration message this balloon shows; it also selects which register
        /// online URL is opened.
        /// </summary>
        public RegistrationMessageType MessageType { get; }
    }
}
