using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.WebControl.Interactivity
{
    /// <summary>
    /// Asks the view to show an error of the given kind; the view finds the message for it.
    /// </summary>
    public class ErrorNotificationRequest<TErrorType> : InteractionRequest<ErrorNotification<TErrorType>>
    {
        public void Raise(TErrorType errorType) => Raise(new ErrorNotification<TErrorType>(errorType, null));
    }
}
