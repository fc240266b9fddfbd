namespace NorveVia.UI.Platform.Balloons.Toasts
{
    using System;
    using NorveVia.UI.Core.Toasts;
    using NorveVia.UI.Framework.Eka.Optional;

    /// <summary>
    /// Provide method for toast data creation.
    /// </summary>
    public interface IWinToastDataBuilder
    {
        /// <summary>
        /// Creates instance of type <see cref="XmlPayloadToastDataBase"/> with applied settings and additional parameters from notification object.
        /// </summary>
        /// <returns>Ready to use XmlPayloadToastDataBase instance. It can be derived type, which will be checked in <see cref="IWinToastDispatcher.ShowToast"/> method.</returns>
        Option<XmlPayloadToastDataBase> CreateToastData(BalloonNotification notification, Guid toastSessionId);
    }
}
