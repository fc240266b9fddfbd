/*
 * Carries an error value of any type plus a message through the UI interaction mechanism; a null
 * message is stored as an empty string.
 */
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.WebControl.Interactivity
{
    public class ErrorNotification<TErrorType> : InteractionObject
    {
        public ErrorNotification(TErrorType errorType, string errorMessage)
        {
            ErrorType = errorType;
            ErrorMessage = errorMessage ?? string.Empty;
        }

        public string ErrorMessage { get; }

        public TErrorType ErrorType { get; }
    }
}
