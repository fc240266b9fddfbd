using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Ksde.UI.MainWindow.Confirmations.ProductExit
{
    /// <summary>
    /// Asks before the product exits, for the given reason.
    /// </summary>
    public sealed class ExitProductConfirmation : ConfirmationObject
    {
        public ExitProductConfirmation(ExitProductConfirmationReason reason)
        {
            Reason = reason;
        }

        public ExitProductConfirmationReason Reason { get; }
    }
}
